using SolraDor.Utils;
using UnityEngine;

namespace Assets.Scripts.Core.Platform
{
    /// <summary>
    /// What the game knows of the device it runs on: its network.
    /// </summary>
    public class SystemInfo : Singleton<SystemInfo>
    {
        /// <summary>
        /// The device's network.
        /// </summary>
        public class NetworkInfo
        {
            /// <summary>
            /// Whether the device reaches the internet.
            /// </summary>
            public bool HasConnectivity
            {
                get { return Application.internetReachability != NetworkReachability.NotReachable; }
            }
        }

        private readonly NetworkInfo m_network = new NetworkInfo();

        public NetworkInfo Network
        {
            get { return m_network; }
        }
    }
}
