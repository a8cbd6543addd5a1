/*
 * Adds a typed result and the Response it came from to AsyncErrorResult; Complete stores both
 * before completing the base, so waiters and scheduled callbacks find them already set.
 */
using System;
using Assets.Scripts.Network.Error;
using Assets.Scripts.UI.Network;
using AcierProtocol;

namespace Assets.Scripts.Network
{
    internal class AsyncDataResult<T> : AsyncErrorResult, IAsyncDataResult<T>
    {
        private T mResult;

        public AsyncDataResult()
        {
        }

        public AsyncDataResult( object _state ) : base( _state )
        {
        }

        public Response OriginResponse { get; private set; }

        public void Complete( Response _originResponse, T _result, Exception _exception, bool _synchronous )
        {
            OriginResponse = _originResponse;
            mResult = _result;
            Complete(_exception, _synchronous);
        }

        /// <summary>
        /// Gives default(T) until Complete has run.
        /// </summary>
        public T Result()
        {
            return mResult;
        }
    }
}
