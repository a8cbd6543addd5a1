using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIDecryptButtonHandler : MonoBehaviour, Interfaces.IInitialized<UIDecryptionData>
    {
        public List<EventDelegate> onClick;

        [SerializeField]
        private UnityEngine.Animation anim;

        [SerializeField]
        private UIButton m_button;

        private UIDecryptionData m_data;

        private void Awake()
        { }

        public void Initialize(UIDecryptionData _data)
        { }

        public void Clear() { }

        private void OnEnable()
        {
          
        }

        private void OnDestroy()
        {
       
        }

        private void OnDisable()
        { }

        private void OnDataUpdated()
        { }

        private void OnButtonClick()
        { }
    }
}
