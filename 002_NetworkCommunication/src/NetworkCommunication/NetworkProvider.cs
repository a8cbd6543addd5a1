using SharedBaseLib;
using SharedBaseLib.Proto;
using FensaZa.Communication;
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

        public void Initialize(GameObject _gameObject, string _url)
        {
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
