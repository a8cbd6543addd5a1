/*
 * Declares an asynchronous client for remote resources in the Begin/End pattern. Each Begin call
 * takes a resource, the modifiers to apply to its request, payloads for what is sent and received,
 * and a callback. It returns an IAsyncResult that EndSend turns into the HttpResult.
 */
#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace LORNEREX.Mobile.Net.Http
{
    /// <summary>
    /// Reads, creates, updates and deletes remote resources.
    /// </summary>
    public interface IFileClient
    {
        #region Methods

        IAsyncResult BeginRead(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload responsePayload,
                               AsyncCallback callback, IAsyncCallbackScheduler scheduler = null);

        IAsyncResult BeginCreate(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload requestPayload,
                                 IPayload responsePayload, AsyncCallback callback, IAsyncCallbackScheduler scheduler = null);

        IAsyncResult BeginUpdate(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload requestPayload,
                                 IPayload responsePayload, AsyncCallback callback, IAsyncCallbackScheduler scheduler = null);

        IAsyncResult BeginDelete(string resource, IEnumerable<IHttpRequestModifier> modifiers, IPayload responsePayload,
                                 AsyncCallback callback, IAsyncCallbackScheduler scheduler = null);

        /// <summary>
        /// Shared by all four Begin methods: the IAsyncResult returned by any of them is passed
        /// here.
        /// </summary>
        HttpResult EndSend(IAsyncResult asyncResult);

        #endregion
    }
}
