using System;
using LORNEREX.Mobile.Net;

namespace Assets.Scripts.Network
{
    public static class AsyncCallbackExtensions
    {
        /// <summary>
        /// Calls the callback, through the scheduler if one is given, with a copy of the result (the response and its
        /// data) that completes with the given error.
        /// </summary>
        public static void CopyAsyncDataResultAndShedule<T>(this AsyncCallback _callback, IAsyncDataResult<T> _originResult, Exception _error,
            IAsyncCallbackScheduler _scheduler)
        {
            AsyncDataResult<T> copy = new AsyncDataResult<T>(null == _originResult ? null : _originResult.AsyncState);
            copy.AddScheduledCallback(new ScheduledCallback(_callback, _scheduler));
            copy.Complete(null == _originResult ? null : _originResult.OriginResponse, null == _originResult ? default(T) : _originResult.Result(), _error, false);
        }
    }
}
