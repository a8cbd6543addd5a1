/*
 * Keeps the registered providers in registration order and routes each read to one of them by
 * message type.
 */
using SharedBaseLib.Core;
using UnityEngine;

namespace FensaZa.Communication
{
    public class ProviderManager
    {
        #region Members
        private readonly BBList<IProvider> m_providers = new BBList<IProvider>();
        #endregion

        public ProviderManager()
        {
        }

        public void RegisterProvider(IProvider _provider)
        {
            m_providers.Add(_provider);
            // Initialize runs at registration, before any later read can be routed to the
            // provider.
            _provider.Initialize();
        }

        /// <summary>
        /// Hands the request to the first live provider that accepts T.
        /// </summary>
        public bool BeginRead<T>(Request _request)
            where T : Message
        {
            // Destroyed providers compare equal to null in Unity and are skipped; the first
            // provider that accepts T wins, so when two accept the same type the earlier
            // registration takes the read.
            IProvider provider = m_providers.Find(delegate(IProvider _provider) { return _provider != null && _provider.Accepts(typeof(T)); });
            if (provider == null)
            {
                Debug.LogError("No provider for " + typeof(T).Name);
                return false;
            }
            // The answer is the provider's own; MissionDataProvider answers false even after
            // queuing the request.
            return provider.BeginRead<T>(_request);
        }
    }
}
