using Assets.Scripts.Network;
using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.Providers
{
    /// <summary>
    /// Provides the game server's services to the UI, and runs the coroutines of its requests.
    /// </summary>
    public class DataProvider : BehaviourSingleton<DataProvider>
    {
        private NetworkDataStore m_dataStore;

        /// <summary>
        /// The game server's operations, each sent in the request envelope through the network data store.
        /// </summary>
        public RequestAcierService RequestAcierService { get; private set; }

        /// <summary>The player's profile, as the profile manager holds it.</summary>
        public AcierProtocol.UserProfile Profile
        {
            get { return State.ProfileManager.ProfileManager.Instance.UserProfile; }
        }

        public void SetDataStore(NetworkDataStore _dataStore)
        {
            m_dataStore = _dataStore;
            RequestAcierService = new RequestAcierService(_dataStore);
        }

        /// <summary>
        /// Runs the callbacks of the requests that could not reach the server.
        /// </summary>
        private void Update()
        {
            if (m_dataStore != null)
            {
                m_dataStore.Update();
            }
        }
    }
}
