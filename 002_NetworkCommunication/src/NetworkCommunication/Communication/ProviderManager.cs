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
            _provider.Initialize();
        }
    }
}
