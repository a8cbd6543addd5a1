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
        }

        #endregion

        #region Properties/Indexers/Events

        public static IExtendedSynchronizeInvoke Application
        {
            get;
        }

        public static AsyncCallbackDispatcher ApplicationCallbackDispatcher
        {
            get;
        }

        #endregion

        #region Private Methods

        void Awake()
        {
        }

        void Update()
        {
        }

        #endregion
    }
}
