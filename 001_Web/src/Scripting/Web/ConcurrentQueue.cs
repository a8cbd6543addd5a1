#region Using Directives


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
        }

        #endregion

        #region Methods

        public void Enqueue(T value)
        {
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
            }

            #endregion

            #region Properties/Indexers/Events

            public T Value
            {
                get;
            }

            #endregion

            #region Methods

            public void InsertHead(T value)
            {
            }

            #endregion
        }

        #endregion
    }
}
