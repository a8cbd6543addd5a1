/*
 * Lazily created single entry point for network reads: Initialize attaches a mission data provider
 * to a game object and registers it, and BeginRead forwards typed requests through the provider
 * manager to whichever registered provider accepts them.
 */
using SharedBaseLib;
using FensaZa.Communication;
using FensaZa.Provider;
using UnityEngine;

namespace FensaZa
{
    public class NetworkProvider
    {
        private static NetworkProvider m_instance;

        private readonly FensaZa.Communication.ProviderManager m_providerManager;

        private NetworkProvider()
        {
            m_providerManager = new ProviderManager();
        }

        /// <summary>
        /// Puts the mission data provider on the object; it reads the bundles from the content at _url.
        /// </summary>
        public void Initialize(GameObject _gameObject, string _url)
        {
            // Each call adds another provider component; since the manager picks the first live
            // provider that accepts a type, earlier ones keep receiving MissionData reads.
            MissionDataProvider missionDataProvider = _gameObject.AddComponent<MissionDataProvider>();
            missionDataProvider.BaseURL = _url;
            m_providerManager.RegisterProvider(missionDataProvider);
        }

        public bool BeginRead<T>(Request _request)
            where T : Message
        {
            return m_providerManager.BeginRead<T>(_request);
        }

        public static NetworkProvider Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new NetworkProvider();
                }
                return m_instance;
            }
        }
    }
}
