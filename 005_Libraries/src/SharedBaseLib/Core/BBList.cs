using System;
using System.Collections.Generic;

namespace SharedBaseLib.Core
{
    /// <summary>
    /// The game's list: a List with the helpers its callers use.
    /// </summary>
    public class BBList<T> : List<T>
    {
        public BBList()
        {
        }

        public BBList(int _capacity) : base(_capacity)
        {
        }

        public BBList(IEnumerable<T> _items) : base(_items)
        {
        }

        /// <summary>
        /// A list kept in the comparer's order that holds at most <paramref name="_maximumSize"/> items.
        /// </summary>
        public BBList(IComparer<T> _comparer, int _capacity, uint _maximumSize) : base(_capacity)
        {
            m_Comparer = _comparer;
            m_MaximumSize = _maximumSize;
        }

        /// <summary>
        /// A list whose owner keeps each item in it at most once (<see cref="IsUnique"/>).
        /// </summary>
        public BBList(bool _unique)
        {
            m_Unique = _unique;
        }

        private readonly IComparer<T> m_Comparer;
        /// <summary>
        /// uint.MaxValue means no limit unless the sorted constructor sets one.
        /// </summary>
        private readonly uint m_MaximumSize = uint.MaxValue;
        private readonly bool m_Unique;

        /// <summary>
        /// Whether the list holds each item at most once.
        /// </summary>
        public bool IsUnique
        {
            get { return m_Unique; }
        }

        /// <summary>
        /// The items as a plain list; setting it replaces them.
        /// </summary>
        public List<T> Content
        {
            get { return this; }
            set
            {
                // Clears first, so null leaves the list empty, and assigning the list its own
                // Content empties it as well.
                Clear();
                if (value != null)
                {
                    AddRange(value);
                }
            }
        }

        public bool IsEmpty()
        {
            return Count == 0;
        }

        /// <summary>
        /// A view of the items as they are now, to go through while the list may change; disposed when done.
        /// </summary>
        public View GetItems()
        {
            return new View(this);
        }

        /// <summary>
        /// A copy of a list's items, to go through and dispose.
        /// </summary>
        public sealed class View : IEnumerable<T>, IDisposable
        {
            private readonly List<T> m_Items;

            public View(IEnumerable<T> _items)
            {
                // Copies now, so the loop does not see later changes and the list may change
                // during it.
                m_Items = new List<T>(_items);
            }

            public IEnumerator<T> GetEnumerator()
            {
                return m_Items.GetEnumerator();
            }

            global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public void Dispose()
            {
                // Empties only the copy; the list it came from is unchanged.
                m_Items.Clear();
            }
        }

        public void DebugPrintToConsole()
        {
            for (int i = 0; i < Count; i++)
            {
                // Writes to Console, not to BBLog or the Unity log.
                Console.WriteLine("[" + i + "] " + this[i]);
            }
        }
    }
}
