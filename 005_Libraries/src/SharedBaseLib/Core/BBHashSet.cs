using System.Collections.Generic;

namespace SharedBaseLib.Core
{
    /// <summary>
    /// The game's hash set: a HashSet that also hands out its items as a list.
    /// </summary>
    public class BBHashSet<T> : HashSet<T>
    {
        public BBHashSet()
        {
        }

        public BBHashSet(IEnumerable<T> _items) : base(_items)
        {
        }

        /// <summary>
        /// A list of the items in the set.
        /// </summary>
        public List<T> content
        {
            // A new list on each read, in the set's enumeration order; changing the list leaves
            // the set unchanged.
            get { return new List<T>(this); }
        }
    }
}
