#region Using Directives


#endregion

namespace LORNEREX.Mobile.Net
{
    enum AggregateAsyncResultState
    {
        Pending,
        Adding,
        Observing,
        Completed
    }

    public sealed partial class AggregateAsyncResult<C> : AsyncResult<C>
    {
        #region Methods

        public void Observe()
        {
        }

        void HandleAsyncResultCompleted(object state, bool timedOut)
        {
        }

        void CompleteEvent(bool synchronous)
        {
        }

        #endregion
    }
}
