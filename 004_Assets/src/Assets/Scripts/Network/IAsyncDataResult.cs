using System;
using AcierProtocol;

namespace Assets.Scripts.Network {

    /// <summary>
    /// Extension of <see cref="IAsyncResult"/> that holds the <see cref="Result"/>.
    /// Used as an asynchronous callback result for methods that return results.
    /// </summary>
    /// <typeparam name="T">Type of the asynchronous done task result.</typeparam>
    public interface IAsyncDataResult<T> : IAsyncResult
    {
        /// <summary>
        /// Gets the associated Response
        /// </summary>
        Response OriginResponse { get; }

        /// <summary>Gets the result from the asynchronous task.</summary>
        T Result();

        /// <summary>Waits for the asynchronous task and gives its exception, or null when it succeeded.</summary>
        Exception EndGetResult();

        /// <summary>Sets the result from the asynchronous task.</summary>
        void Complete(Response _originResponse, T _result, Exception _exception, bool _synchronous);
    }
}
