/*
 * Declares the states Pending, Adding, Observing and Completed, and an asynchronous result that
 * passes its context, callback, state and scheduler straight to AsyncResult<C>, which does the
 * completion work of signalling, storing errors and running the callback.
 */
#region Using Directives

using System;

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
        #region Constructors/Destructor

        public AggregateAsyncResult(C context, AsyncCallback callback, object state, IAsyncCallbackScheduler scheduler)
            : base(context, callback, state, scheduler)
        {
        }

        #endregion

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
