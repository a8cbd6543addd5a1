#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    public sealed class DeferredHttpRequest : IDisposable
    {
        #region Private Data Members

        static readonly string pkB64;

        WebRequest mRequest;
        readonly Uri mResource;
        readonly HttpVerb mVerb;
        readonly string mContentType;
        readonly MemoryStream mRequestPayloadStream;
        readonly IEnumerable<IHttpRequestModifier> mModifiers;
        readonly InterlockedObject<IPayload> mResponsePayload;
        readonly InterlockedObject<RegisteredWaitHandle> mRequestStreamTimeout;
        readonly InterlockedObject<RegisteredWaitHandle> mResponseTimeout;
        readonly int mTimeout;
        readonly EnumSentinel<MobileNetException.EStatus> mStatus;
        bool mUseSignatureVerification;

        #endregion

        #region Constructors/Destructor

        public DeferredHttpRequest(Uri resource,
                                   HttpVerb verb,
                                   IEnumerable<IHttpRequestModifier> modifiers,
                                   IPayload requestPayload,
                                   IPayload responsePayload,
                                   bool useSignatureVerification,
                                   int timeout)
        {
        }

        static DeferredHttpRequest()
        {
        }

        #endregion

        #region Methods

        void AcquiredRequestStream(IAsyncResult asyncResult)
        {
        }

        void TransmittedRequestPayload(IAsyncResult asyncResult)
        {
        }

        void AcquireResponse()
        {
        }

        void AcquiredResponse(IAsyncResult asyncResult)
        {
        }

        #region Resource Management Methods

        public void Dispose()
        {
        }

        void Dispose(MobileNetException.EStatus status)
        {
        }

        #endregion

        #region Timeout Support Methods

        void TimedOutOrSignaled(object state, bool timedOut)
        {
        }

        void EnregisterTimeout(InterlockedObject<RegisteredWaitHandle> timeout, IAsyncResult asyncResult)
        {
        }

        static void DeregisterTimeout(InterlockedObject<RegisteredWaitHandle> timeout)
        {
        }

        #endregion

        #endregion
    }
}
