/*
 * A lock-free queue for many producers, drained in batches. Enqueue pushes onto a linked stack
 * hanging off a sentinel head node by compare-and-swap. DequeueAll detaches the whole stack in one
 * atomic exchange and reverses it, so values come out in the order they were pushed. There is no
 * single-item dequeue; a consumer takes everything queued so far.
 */
#region Using Directives

using System.Collections.Generic;
using System.Threading;

#endregion

namespace LORNEREX.Mobile.Net.Collections
{
    public sealed class ConcurrentQueue<T>
    {
        #region Private Data Members

        Node mHead;

        #endregion

        #region Constructors/Destructor

        public ConcurrentQueue()
        {
            // The head is a sentinel whose value is never returned; only its next link changes.
            mHead = new Node(default(T));
        }

        #endregion

        #region Methods

        public void Enqueue(T value)
        {
            mHead.InsertHead(value);
        }

        /// <summary>
        /// Takes every queued value at once, oldest first.
        /// </summary>
        public List<T> DequeueAll()
        {
            List<T> values = new List<T>();
            // After the exchange the detached nodes belong to this caller alone, so walking them
            // needs no synchronization, and later Enqueue calls start a new chain.
            for (Node node = mHead.DetachNext(); null != node; node = node.Next)
            {
                values.Add(node.Value);
            }
            // The chain is newest first. Example: enqueuing a, b and c links c to b to a, which is
            // read as [c, b, a] and returned as [a, b, c].
            values.Reverse();
            return values;
        }

        #endregion

        #region Nested Types

        sealed class Node
        {
            #region Private Data Members

            object mNext;
            T mValue;

            #endregion

            #region Constructors/Destructor

            public Node(T value)
            {
                mValue = value;
            }

            #endregion

            #region Properties/Indexers/Events

            public T Value
            {
                get { return mValue; }
            }

            public Node Next
            {
                get { return (Node)mNext; }
            }

            #endregion

            #region Methods

            public void InsertHead(T value)
            {
                Node node = new Node(value);
                object next;
                do
                {
                    // Repeats when another thread changed the link between reading it and the
                    // swap; each try links the new node to the current first node.
                    next = mNext;
                    node.mNext = next;
                }
                while (Interlocked.CompareExchange(ref mNext, node, next) != next);
            }

            public Node DetachNext()
            {
                return (Node)Interlocked.Exchange(ref mNext, null);
            }

            #endregion
        }

        #endregion
    }
}
