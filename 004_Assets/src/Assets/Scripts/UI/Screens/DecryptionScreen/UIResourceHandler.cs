/*
 * Links one decryption section's resource list to the shared data. Initialize stores the data and
 * passes it on to the add/remove buttons, and Clear releases both. The section type, scrolled list
 * and tween are serialized, and the Visible setter leaves them unchanged.
 */
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIResourceHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {
        [SerializeField]
        private UIAddRemoveHandler m_addRemoveHandler;

        [SerializeField]
        private UIScrolledList m_scrolledList;

        [SerializeField]
        private EDecryptionScreenType m_type;

        [SerializeField]
        private BBTargetedTween m_tween;

        private UIDecryptionData m_data;

        public void Initialize(UIDecryptionData _data)
        {
            m_data = _data;
            // The add/remove handler subscribes to the data here, so Clear must run before
            // re-initializing.
            m_addRemoveHandler.Initialize(_data);
        }

        public void Clear()
        {
            m_addRemoveHandler.Clear();
            m_data = null;
        }

        private void Awake()
        {
            
        }

       
        private void OnGroupChange()
        {
          
        }

        public bool Visible
        {
            set { }
        }
    }
}
