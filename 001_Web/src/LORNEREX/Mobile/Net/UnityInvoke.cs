/*
 * Ties the dispatchers to Unity's frame loop. One static SynchronizeInvokeDispatcher and one
 * AsyncCallbackDispatcher are shared by the process; the component makes the thread running Awake
 * their owner, and Update drains both. NetworkMonitor uses Application to read Unity's
 * reachability on that thread, and ApplicationCallbackDispatcher can serve as a scheduler whose
 * callbacks run in Update.
 */
#region Using Directives


using UnityEngine;

#endregion

namespace LORNEREX.Mobile.Net
{
    public sealed class UnityInvoke : MonoBehaviour
    {
        #region Private Data Members

        static readonly SynchronizeInvokeDispatcher mApplicationDispatcher;
        static readonly AsyncCallbackDispatcher mApplicationCallbackDispatcher;

        #endregion

        #region Constructors/Destructor

        public UnityInvoke()
        {
        }

        static UnityInvoke()
        {
            // Made without an owner, so until a component's Awake runs, BeginInvoke runs delegates
            // on the calling thread.
            mApplicationDispatcher = new SynchronizeInvokeDispatcher(false);
            mApplicationCallbackDispatcher = new AsyncCallbackDispatcher();
        }

        #endregion

        #region Properties/Indexers/Events

        public static IExtendedSynchronizeInvoke Application
        {
            get { return mApplicationDispatcher; }
        }

        public static AsyncCallbackDispatcher ApplicationCallbackDispatcher
        {
            get { return mApplicationCallbackDispatcher; }
        }

        #endregion

        #region Private Methods

        void Awake()
        {
            mApplicationDispatcher.TakeOwnership();
        }

        void Update()
        {
            // Invocations run before the callbacks, so a callback that one of them schedules on
            // this dispatcher runs in the same Update.
            mApplicationDispatcher.ProcessInvocations();
            mApplicationCallbackDispatcher.Dispatch();
        }

        #endregion
    }
}
