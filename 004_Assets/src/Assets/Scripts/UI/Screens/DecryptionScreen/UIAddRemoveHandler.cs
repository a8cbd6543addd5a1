using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIAddRemoveHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {        
        [SerializeField] private UIAcceleratedButton m_removeButton;
        [SerializeField] private UIAcceleratedButton m_addButton;
        [SerializeField] private UIExtendedLabel m_availableLabel;
        [SerializeField] private UIExtendedLabel m_addedLabel;

        private UIDecryptionData m_data;

        public void Initialize(UIDecryptionData _data)
        { }

        private void Awake()
        { }

        public void Clear()
        { }

        private void OnEnable() {}

        private void OnDisable() {}

        private void OnAddAmount(int _amount) {}

        private void OnRemoveAmount(int _amount) {}

        private void OnDataUpdated()
        { }
    }
}
