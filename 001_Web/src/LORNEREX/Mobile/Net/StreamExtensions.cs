/*
 * Declares a CopyTo extension for streams together with the pieces of an asynchronous copy: a 128
 * KiB buffer size, a context holding the source, the destination and a clean-up WaitHandleMonitor,
 * and a state that ties a buffer to an AsyncValueResult<int, CopyToContext>.
 */
#region Using Directives

using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

#endregion

namespace LORNEREX.Mobile.Net
{
    public static class StreamExtensions
    {
        #region Private Data Members

        /// <summary>
        /// 1024 × 128 = 131,072 bytes per buffer.
        /// </summary>
        const int mBufferSize = 1024 * 128;

        #endregion

        #region Methods

        public static void CopyTo(this Stream source, Stream destination)
        {
        }

        #region Internal Support Methods

        static void InitialReadCompleted(IAsyncResult asyncResult)
        {
        }

        /// <summary>
        /// Takes separate read and write buffers together with the count of bytes to write and the
        /// total copied so far.
        /// </summary>
        static void ReadWrite(AsyncValueResult<int, CopyToContext> overallAsyncResult,
                              int bytesCopied,
                              byte[] readBuffer,
                              byte[] writeBuffer,
                              int writeBytes)
        {
        }

        static void ReadWriteCompleted(IAsyncResult asyncResult)
        {
        }

        static void CleanUpRead(Stream source, IAsyncResult asyncResult)
        {
        }

        #endregion

        #endregion

        #region Nested Types

        /// <summary>
        /// Takes a stream together with the IAsyncResult of an operation on it.
        /// </summary>
        delegate void AsyncStreamCallback(Stream source, IAsyncResult asyncResult);

        #region Nested type: CopyToContext

        /// <summary>
        /// Keeps the streams of one copy and the WaitHandleMonitor used to clean it up;
        /// CleanUpOperation can only be set.
        /// </summary>
        sealed class CopyToContext
        {
            #region Private Data Members

            readonly Stream mSource;
            readonly Stream mDestination;
            WaitHandleMonitor mCleanUpOperation;

            #endregion

            #region Constructors/Destructor

            public CopyToContext(Stream source, Stream destination)
            {
            }

            #endregion

            #region Properties/Indexers/Events

            public Stream Source
            {
                get;
            }

            public Stream Destination
            {
                get;
            }

            public WaitHandleMonitor CleanUpOperation
            {
                set
                {
                }
            }
            #endregion
        }

        #endregion

        #region Nested type: InitialReadState

        /// <summary>
        /// Ties a read buffer to the copy's asynchronous result.
        /// </summary>
        sealed class InitialReadState
        {
            #region Private Data Members

            readonly byte[] m_buffer;

            #endregion

            #region Constructors/Destructor

            public InitialReadState(AsyncValueResult<int, CopyToContext> asyncResult, byte[] buffer)
            {
            }

            #endregion

            #region Properties/Indexers/Events

            public byte[] Buffer
            {
                get;
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
