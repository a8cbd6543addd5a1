/*
 * Runs the decryption screen. On activation it resets a UIDecryptionData to the encrypted-items
 * section, hands it to the decrypt button and the encrypted-items handler, hides the item panel
 * and syncs with the profile, then listens for decrypt clicks and profile loads; deactivation
 * undoes this. A decrypt click shows a popup and stops when nothing is invested or the inventory
 * is full; otherwise it asks ProfileManager to decrypt. A successful answer resets the allocation,
 * shows the item, notifies OnItemDecrypted and the tutorial's handler, and re-syncs.
 */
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
        /// <summary>
        /// Raised with the decrypted item after it is shown in the item panel.
        /// </summary>
        public delegate void OnItemDecryptedHandler(Item _item);

        public event OnItemDecryptedHandler OnItemDecrypted;

        /// <summary>The handler the tutorial registers (through the event provider) for a decrypted item shown in the details.</summary>
        public delegate void UIDetailsDisplayItemDecryptedHandler(Item _item);

        /// <summary>
        /// Only the button handler and the encrypted-items handler are initialized and cleared
        /// here; the other serialized handlers are not touched by this class.
        /// </summary>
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

        /// <summary>
        /// The item panel, hidden on each activation and shown with the decrypted item.
        /// </summary>
        [SerializeField]
        private InventoryInfoPanelHandler m_itemHandler;

        private UIScreen m_screen;

        /// <summary>
        /// Created in Awake and kept for the component's life; each activation resets it rather
        /// than replacing it.
        /// </summary>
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

        /// <summary>
        /// Localisation keys for the popups.
        /// </summary>
        private static readonly string s_noResourcesTitle = "mta_decrypt_no_resources_header";
        private static readonly string s_noResourcesText = "mta_decrypt_no_resources";
        private static readonly string s_inventoryFullTitle = "mta_common_inventory_full_header";
        private static readonly string s_inventoryFullText = "mta_common_inventory_full";
        private static readonly string s_failedTitle = "mta_common_error_header";

        /// <summary>Shows the section of the type.</summary>
        public void TrySetType(EDecryptionScreenType _type)
        {
            // Raises OnCurrentTypeChanged only if the type differs from the current one.
            m_data.CurrentType = _type;
        }

        /// <summary>Shows a message (localisation keys) on the popup screen, with its close button.</summary>
        private static void ShowPopup(string _title, string _message)
        {
            // The heading and description are looked up from the keys; the popup has no extra
            // buttons, only the close button.
            PopUpConfiguration configuration = new PopUpConfiguration
            {
                Heading = new StringId(_title).GetLocalizedString(),
                Data = new Popup.ErrorPopup.ErrorContent.ErrorData { Description = new StringId(_message).GetLocalizedString() },
                Buttons = new PopUpButtonConfiguration[0],
                ShowCloseButton = true,
            };
            UIScreenManager.Instance.ShowPopUpScreen(configuration);
        }

        private void Awake()
        {
            // The UIScreen may sit on a parent object; without one, the screen hooks are never
            // added and nothing is initialized.
            m_screen = GetComponentInParent<UIScreen>();
            m_data = new UIDecryptionData();
            if (m_screen != null)
            {
                m_screen.OnScreenActivate += OnScreenActivate;
                m_screen.OnScreenDeActivate += OnScreenDeActivate;
            }
        }

        private void OnDestroy()
        {
            if (m_screen != null)
            {
                m_screen.OnScreenActivate -= OnScreenActivate;
                m_screen.OnScreenDeActivate -= OnScreenDeActivate;
            }
        }

        private void OnEnable()
        { }

        private void OnDisable()
        { }

        private void InitializeScreen()
        {
            // Reset comes first so that earlier allocations are gone. The section and resource are
            // set before the handlers' Initialize calls, so those events reach none of them, and
            // the final Update raises OnChanged to fill the labels.
            m_data.Reset();
            m_data.CurrentSection = EDecryptionScreenType.EncryptedItems;
            m_data.CurrentResource = EResourceType.EncryptedItem;
            m_buttonHandler.Initialize(m_data);
            m_encryptedItemsHandler.Initialize(m_data);
            m_itemHandler.Enabled = false;
            m_data.Update();
        }

        private void ClearScreen()
        {
            // Clear takes the data away from both handlers, which unsubscribes the add/remove
            // labels.
            m_buttonHandler.Clear();
            m_encryptedItemsHandler.Clear();
        }

        private void ReloadScreen()
        {
            m_data.Update();
        }

        private void EnableEventHandlers()
        {
            EventDelegate.Add(m_buttonHandler.onClick, OnDecryptClick);
            // Decrypt clicks arrive through the button handler's onClick list; profile loads
            // re-clamp the allocations.
            AppCache.Instance.UserHandler.AddOnProfileLoadListener(OnProfileUpdate);
        }

        private void DisableEventHandlers()
        {
            EventDelegate.Remove(m_buttonHandler.onClick, OnDecryptClick);
            AppCache.Instance.UserHandler.RemoveOnProfileLoadListener(OnProfileUpdate);
        }

        private void OnScreenActivate()
        {
            // Data and handlers are set up before the listeners are added.
            InitializeScreen();
            EnableEventHandlers();
        }

        private void OnScreenDeActivate()
        {
            // Listeners are removed first, then the handlers release the data.
            DisableEventHandlers();
            ClearScreen();
        }

        private void OnProfileUpdate()
        {
            ReloadScreen();
        }

        private void OnDecryptClick()
        {
            UserProfile profile = AppCache.Instance.UserHandler.Profile;
            AcierProtocol.Resources invested = m_data.Invested;
            // An empty Invested means nothing was put in, for example right after Reset, and no
            // request is sent.
            if (invested.resources.Count == 0)
            {
                ShowPopup(s_noResourcesTitle, s_noResourcesText);
                return;
            }
            // The inventory counts as full once the item count reaches maxSize: 30 items with a
            // maximum of 30 is refused.
            if (profile.Inventory.items.Count >= profile.Inventory.maxSize)
            {
                ShowPopup(s_inventoryFullTitle, s_inventoryFullText);
                return;
            }
            // The request carries the invested resources, and OnDecryptionFinished receives the
            // async result.
            Assets.Scripts.UI.State.ProfileManager.ProfileManager.Instance.DecryptItem(invested, OnDecryptionFinished);
        }

        private void OnDecryptionFinished(IAsyncResult _ar)
        {
            Assets.Scripts.Network.IAsyncDataResult<DecryptItemResponse> result = (Assets.Scripts.Network.IAsyncDataResult<DecryptItemResponse>)_ar;
            // EndGetResult returns the failure as an Exception, or null on success. A failure
            // shows the error popup with the exception's message and keeps the allocation.
            Exception error = result.EndGetResult();
            if (error != null)
            {
                ShowPopup(s_failedTitle, error.Message);
                return;
            }
            Item item = result.Result().item;
            // The allocation is cleared after success, so the next decryption starts from nothing.
            m_data.Reset();
            // The item panel shows the item under its category.
            m_itemHandler.Init(item.Category, item);
            m_itemHandler.Enabled = true;
            if (OnItemDecrypted != null)
                OnItemDecrypted(item);
            // note: the tutorial's handlers (registered with the event provider) hear of the item shown
            UIDetailsDisplayItemDecryptedHandler displayed = Tutorial.eventProvider.Instance.Get<UIDecryptionScreenDetails, UIDetailsDisplayItemDecryptedHandler>();
            if (displayed != null)
                displayed(item);
            // Re-clamps the allocations to the profile as it now stands.
            ReloadScreen();
        }
    }
}
