/*
 * Runs delegates on one owning thread, in the manner of ISynchronizeInvoke. BeginInvoke runs the
 * delegate at once when called from the owning thread or when no thread owns the dispatcher, and
 * otherwise queues it for the owner's next ProcessInvocations. Each call gets an
 * AsyncValueResult<object, Delegate> that carries the return value or the delegate's exception,
 * and EndInvoke and Invoke wait on it. The owning thread is set by TakeOwnership, at construction
 * or later.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Reflection;
using LORNEREX.Mobile.Net.Collections;

#endregion

namespace LORNEREX.Mobile.Net
{
    #region Extended Synchronize Invoke Interface

    public interface IExtendedSynchronizeInvoke : ISynchronizeInvoke
    {
        #region Methods

        IAsyncResult BeginInvoke(Delegate method,
                                 object[] args,
                                 AsyncCallback callback,
                                 object state,
                                 IAsyncCallbackScheduler scheduler);

        #endregion
    }

    #endregion

    public sealed partial class SynchronizeInvokeDispatcher : ISynchronizeInvoke, IExtendedSynchronizeInvoke
    {
        #region Private Data Members

        /// <summary>
        /// Managed thread id of the owner; 0 means that no thread owns the dispatcher yet.
        /// </summary>
        volatile int mOwningThreadId;
        readonly ConcurrentQueue<Action> mInvocations = new ConcurrentQueue<Action>();

        #endregion

        #region Constructors/Destructor

        public SynchronizeInvokeDispatcher(bool takeOwnership = true)
        {
            if (takeOwnership)
            {
                TakeOwnership();
            }
        }

        #endregion

        #region Properties/Indexers/Events

        #region ISynchronizeInvoke Members

        public bool InvokeRequired
        {
            get
            {
                int owningThreadId = mOwningThreadId;
                // With no owner, nothing needs marshalling and every call runs at once.
                return 0 != owningThreadId && Environment.CurrentManagedThreadId != owningThreadId;
            }
        }
        #endregion

        #endregion

        #region Methods

        public void TakeOwnership()
        {
            // The last caller becomes the owner, replacing any earlier one.
            mOwningThreadId = Environment.CurrentManagedThreadId;
        }

        /// <summary>
        /// Runs the invocations queued by other threads; the owning thread calls it.
        /// </summary>
        public void ProcessInvocations()
        {
            // DequeueAll takes only what was queued so far, so invocations queued while these run
            // wait for the next call.
            foreach (Action invocation in mInvocations.DequeueAll())
            {
                invocation();
            }
        }

        /// <summary>
        /// Runs the method on the owning thread (at once when called from it, or when no thread owns the dispatcher).
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args, AsyncCallback callback, object state,
                                        IAsyncCallbackScheduler scheduler)
        {
            AsyncValueResult<object, Delegate> asyncResult = new AsyncValueResult<object, Delegate>(method, callback, state, scheduler);
            // Decided once and reused as the result's CompletedSynchronously, even though a queued
            // invocation runs later.
            bool synchronous = !InvokeRequired;
            Action invocation = delegate
            {
                object result;
                try
                {
                    // DynamicInvoke wraps what the delegate throws in TargetInvocationException;
                    // storing the inner exception makes EndInvoke rethrow the delegate's own
                    // exception.
                    result = method.DynamicInvoke(args);
                }
                catch (TargetInvocationException exception)
                {
                    asyncResult.CompleteWithError(exception.InnerException, synchronous);
                    return;
                }
                asyncResult.Complete(result, synchronous);
            };
            if (synchronous)
            {
                invocation();
            }
            else
            {
                // Nothing runs until the owner calls ProcessInvocations.
                mInvocations.Enqueue(invocation);
            }
            return asyncResult;
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            return BeginInvoke(method, args, null, null, null);
        }

        public object EndInvoke(IAsyncResult result)
        {
            AsyncValueResult<object, Delegate> asyncResult = (AsyncValueResult<object, Delegate>)result;
            asyncResult.End();
            return asyncResult.Result;
        }

        public object Invoke(Delegate method, object[] args)
        {
            // From another thread this blocks until the owner processes the queue; on the owning
            // thread it runs inline.
            return EndInvoke(BeginInvoke(method, args));
        }

        #endregion
    }
}
