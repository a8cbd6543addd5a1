using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Database;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;
using Database;
using SharedBaseLib;
using ThreadState = System.Threading.ThreadState;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public sealed class UIDecryptionData
    {
        public delegate void OnDataChangeHandler();

        public event UIDecryptionData.OnDataChangeHandler OnChanged;

        public event UIDecryptionData.OnDataChangeHandler OnAllocatedResourceChange;

        public event UIDecryptionData.OnDataChangeHandler OnCurrentGroupChange;

        public event UIDecryptionData.OnDataChangeHandler OnCurrentResourceChange;

        /// <summary>Raised when the section (the type of resource shown) changes.</summary>
        public event UIDecryptionData.OnDataChangeHandler OnCurrentTypeChanged;

        private readonly EventAggregator m_eventAggregator = new EventAggregator();

        /// <summary>The events the screen's parts publish to each other (sounds...).</summary>
        public EventAggregator eventAggregator
        {
            get { return m_eventAggregator; }
        }

        /// <summary>The section shown now.</summary>
        public EDecryptionScreenType CurrentType
        {
            get { return m_currentType; }
            set
            {
                if (m_currentType == value)
                    return;

                m_currentType = value;
                if (OnCurrentTypeChanged != null)
                    OnCurrentTypeChanged();
            }
        }

        /// <summary>The resource chosen in the section's list.</summary>
        public EResourceType Category
        {
            get { return m_resourceType; }
            set
            {
                if (m_resourceType == value)
                    return;

                m_resourceType = value;
                if (OnCurrentResourceChange != null)
                    OnCurrentResourceChange();
            }
        }

        private const float MAX_LEVEL_FACTOR = 0.4f;

        private const int MAX_LEVEL_OFFSET = 2;

        public const AcierProtocol.Item.EItemQuality MAX_QUALITY = AcierProtocol.Item.EItemQuality.Perfect;

        private Dictionary<EResourceType, int> m_resources;

        private EDecryptionScreenType m_currentType;

        private EResourceType m_resourceType;

        public EDecryptionScreenType CurrentSection
        {
            set { }
        }

        public EResourceType CurrentResource
        {
            set { }
        }

        public void Reset()
        { }

        public void Update()
        { }

        public void AddResources(EResourceType _type, int _amount)
        { }

        private void AddHack(EResourceType _resource, int _amount)
        { }

        private void AddAnyResource(EResourceType _resource, int _amount)
        { }

        private void TriggerChange(UIDecryptionData.OnDataChangeHandler _handler)
        { }
    }

}
