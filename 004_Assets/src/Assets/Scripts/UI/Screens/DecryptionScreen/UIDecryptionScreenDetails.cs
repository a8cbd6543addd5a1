using System;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Utils;
using Database;
using UnityEngine;
using String = System.String;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public class UIDecryptionScreenDetails : MonoBehaviour
    {
        public delegate void OnItemDecryptedHandler(Item _item);

        public event OnItemDecryptedHandler OnItemDecrypted;

        /// <summary>The handler the tutorial registers (through the event provider) for a decrypted item shown in the details.</summary>
        public delegate void UIDetailsDisplayItemDecryptedHandler(Item _item);

        [SerializeField]
        private UIDecryptButtonHandler m_buttonHandler;

        [SerializeField]
        private UnityEngine.Animation m_componentListAnimation;

        [SerializeField]
        private UIInfoBoxHandler m_infoBoxHandler;

        [SerializeField]
        private UIItemTypeHandler m_typeHandler;

        [SerializeField]
        private UILevelRangeHandler m_levelRangeHandler;

        [SerializeField]
        private UIScreenHeadingHandler m_headingHandler;

        [SerializeField]
        private UIRarityDisplayHandler m_rarityHandler;

        [SerializeField]
        private UIResourceHandler m_encryptedItemsHandler;

        [SerializeField]
        private UIResourceHandler m_hacksHandler;

        [SerializeField]
        private UIResourceHandler m_algorithmHandler;

        [SerializeField]
        private InventoryInfoPanelHandler m_itemHandler;

        private UIScreen m_screen;

        private UIDecryptionData m_data;

        [SerializeField]
        private UIWidget m_claimButton;

        /// <summary>The decryption data of the screen, whose current resource the player chooses.</summary>
        public UIDecryptionData CurrentResource
        {
            get { return m_data; }
        }

        /// <summary>The button that claims the decrypted item.</summary>
        public UIWidget ClaimButton
        {
            get { return m_claimButton; }
        }

        private void Awake()
        { }

        private void OnDestroy()
        { }

        private void OnEnable()
        { }

        private void OnDisable()
        { }

        private void InitializeScreen()
        { }

        private void ClearScreen()
        { }

        private void ReloadScreen()
        { }

        private void EnableEventHandlers()
        { }

        private void DisableEventHandlers()
        { }

        private void OnScreenActivate()
        { }

        private void OnScreenDeActivate()
        { }

        private void OnProfileUpdate()
        { }

        private void OnDecryptClick()
        { }

        private void OnDecryptionFinished(IAsyncResult _ar)
        { }
    }
}
