#region Using Directives

using System;
using System.ComponentModel;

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

        volatile int mOwningThreadId;

        #endregion

        #region Constructors/Destructor

        public SynchronizeInvokeDispatcher(bool takeOwnership = true)
        {
        }

        #endregion

        #region Properties/Indexers/Events

        #region ISynchronizeInvoke Members

        public bool InvokeRequired
        {
            get;
        }
        #endregion

        #endregion

        #region Methods

        public void TakeOwnership()
        {
        }

        #endregion
    }
}
