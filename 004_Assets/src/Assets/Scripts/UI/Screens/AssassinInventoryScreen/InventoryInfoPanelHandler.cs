/*
 * Detail panel for one inventory item with equip, unequip, claim and sell actions. Init picks the
 * mode from the item's state, and the mode decides which widgets show and what the confirm label
 * says. Button clicks send server requests through the item (activate, unequip, sell). The results
 * update local equip state, close the view through ViewManager and raise EquipmentChanged for the
 * owning grid. A successful sale also prunes the inventory screen's compare data and refreshes its
 * slot summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Types;
using UnityEngine;
using KeyValuePair = System.Collections.Generic.KeyValuePair<string, string>;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class InventoryInfoPanelHandler : MonoBehaviour
    {
        public enum Emode
        {
            Equip,
            Unequip,
            Claim,
        }

        [SerializeField]
        UIButton m_closeButton;

        [SerializeField]
        UIButton m_sellButton;

        [SerializeField]
        UIButton m_equipButton;

        [SerializeField]
        UIButton m_unEquipButton;

        [SerializeField]
        UISprite m_frameSprite;


        [SerializeField]
        UISprite m_background;

        [SerializeField]
        UIWidget m_activeWidget;

        [SerializeField]
        UIWidget m_emptyWidget;

        [SerializeField]
        UIWidget m_equipWidget;

        [SerializeField]
        UIWidget m_unequipWidget;

        [SerializeField]
        UIPortraitTexture m_itemTexture;

        [SerializeField]
        ActivePanelhandler m_activePanelhandler;

        [SerializeField]
        HelpPanelHandler m_helpPanelHandler;

        [SerializeField]
        UIExtendedLabel m_confirmLabel;

        [SerializeField]
        UIExtendedLabel m_ItemLeveLabel;


        private AcierProtocol.Item m_item;

        private Emode m_mode;

        private static readonly StringId s_equipId = new StringId(2825);
        private static readonly StringId s_claimId = new StringId(7034);

        public delegate void EquipmentEventHandler(AcierProtocol.Item _item, bool _equipped);
        public event EquipmentEventHandler EquipmentChanged;


        public bool Enabled
        {
            set
            {
                NGUITools.SetActive(gameObject, value);
            }
        }

        /// <summary>
        /// Setting either value activates the GameObject.
        /// </summary>
        public bool EnableWithoutAnimation
        {
            set
            {
                NGUITools.SetActive(gameObject, true);
            }
        }

        /// <summary>
        /// Setting either value activates the GameObject.
        /// </summary>
        public bool DisableWithAnimation
        {
            set
            {
                NGUITools.SetActive(gameObject, true);
            }
        }


        /// <summary>
        /// Visibility is updated before m_mode is stored, and the label is set from the new mode
        /// and the item already held in m_item.
        /// </summary>
        public Emode Mode
        {
            set
            {
                UpdateWidgetVisibility(value);
                m_mode = value;


                SetConfirmLabel(m_mode, m_item);
            }
        }

   
        public void Init(AcierProtocol.Item.EItemCategory _category, AcierProtocol.Item _item,AcierProtocol.Item _other = null)
        {
            // The item must be stored before Mode is set, because UpdateWidgetVisibility reads
            // m_item.
            m_item = _item;


            // Activated with DistanceLeft 5 is not active; it needs DistanceLeft 0 as well.
            var isActive = m_item.Activated && (m_item.DistanceLeft == 0);

            // Activated with DistanceLeft 0 gives Unequip, not activated with 0 gives Equip, and
            // DistanceLeft 5 gives Equip when the claim check passes and Claim otherwise.
            var mode = isActive ? Emode.Unequip : (m_item.DistanceLeft == 0 || Game.MatchMaking.CheckAssassinEquipmentClaim(m_item)) ? Emode.Equip : Emode.Claim;

             Mode = mode;
            
            m_activePanelhandler.Init(_item,_other);
            m_helpPanelHandler.Init(_category);

            m_itemTexture.SetUribyItemCategoryID(m_item.Category);

            m_ItemLeveLabel.loc("LvL {0}".Args(m_item.ShopLevel));
            m_frameSprite.spriteName = m_item.GetInventoryItemFrame();
            SetConfirmLabel(m_mode, m_item);
        }

        void Awake()
        {
            Enabled = enabled;
        }

        void OnEnable()
        {
            EnableButtonListeners();
        }

        void OnDisable()
        {
            DisableButtonListeners();
        }

        #region UI Callback

        void OnCloseButtonClick()
        {
            // Returns the view to its origin with the "OUT" transition.
            ViewManager.Instance.TransitionToOriginView("OUT", 0.075f);
        }

        void OnUnequipButtonClick()
        {
            // EquipmentChanged fires here with true before the unequip request completes; the
            // request's completion callback raises it again with false.
            UnEquipItem(m_item);
            if (EquipmentChanged != null)
                EquipmentChanged(m_item, true);
        }

        void OnEquipButtonClick()
        {
            // Claim mode calls ClaimItem and every other mode EquipItem. Both raise
            // EquipmentChanged again on completion, but only when a free slot was found.
            if (m_mode == Emode.Claim)
                ClaimItem(m_item);
            else
                EquipItem(m_item);
            if (EquipmentChanged != null)
                EquipmentChanged(m_item, false);
        }

        void OnSellButtonClick()
        {
            // SellItem only opens a confirmation popup, so this change event fires before the
            // player confirms the sale.
            SellItem(m_item);
            if (EquipmentChanged != null)
                EquipmentChanged(m_item, false);
        }
        #endregion

        private void EnableButtonListeners()
        {
            EventDelegate.Add(m_closeButton.onClick, OnCloseButtonClick);
            EventDelegate.Add(m_unEquipButton.onClick, OnUnequipButtonClick);
            EventDelegate.Add(m_equipButton.onClick, OnEquipButtonClick);
            EventDelegate.Add(m_sellButton.onClick, OnSellButtonClick);
        }

        private void DisableButtonListeners()
        {
            EventDelegate.Remove(m_closeButton.onClick, OnCloseButtonClick);
            EventDelegate.Remove(m_unEquipButton.onClick, OnUnequipButtonClick);
            EventDelegate.Remove(m_equipButton.onClick, OnEquipButtonClick);
            EventDelegate.Remove(m_sellButton.onClick, OnSellButtonClick);
        }

        /// <summary>The confirm button's text for the mode: equip, claim, or the item's name to take it off.</summary>
        private void SetConfirmLabel(Emode _mode, AcierProtocol.Item _item)
        {
            // Equip and Claim show fixed strings, while Unequip shows the item's display name, or
            // empty text when there is no item.
            if (_mode == Emode.Equip)
                m_confirmLabel.SetText(s_equipId);
            else if (_mode == Emode.Claim)
                m_confirmLabel.SetText(s_claimId);
            else
                m_confirmLabel.SetStaticText(_item == null ? string.Empty : _item.GetDisplayNameId());
        }

        /// <summary>
        /// Equip and unequip widgets follow the mode. The sell button shows only in Claim mode, for
        /// items whose TightVirtualPrice is not negative and that are not EquippableTowerItem
        /// rewards.
        /// </summary>
        private void UpdateWidgetVisibility(Emode _mode)
        {
            // Null for items that are not an EquippableTowerItem, which then count as non-rewards.
            var equippableTowerItem = m_item as EquippableTowerItem;

            m_equipWidget.gameObject.SetActive(_mode == Emode.Equip);
            m_unequipWidget.gameObject.SetActive(_mode == Emode.Unequip);
            m_sellButton.gameObject.SetActive(_mode == Emode.Claim && m_item.TightVirtualPrice() >= 0 && !(equippableTowerItem != null && equippableTowerItem.IsReward));
        }
        

        /// <summary>
        /// Finds a free slot of the item's category on the current assassin. Without one, no
        /// request is sent and no event fires.
        /// </summary>
        private void ClaimItem(AcierProtocol.Item _item)
        {

            var assassin = UIScreenManager.Instance.GetUIComponent<UIAssassinSelectionState>().CurrentAssassin;

            var slot = assassin.GetFreeItemSlot(_item.Category);


            if (slot != null)
            {
                // The first callback checks the result and applies the change locally; the second
                // raises EquipmentChanged. IgnoreErrors and IgnoreLoading travel as request
                // parameters.
                _item.ActivateRequest(delegate(System.IAsyncResult _ar)
                {
                    // Captures the assassin ID, category and slot so the local equip matches the
                    // slot that was requested.
                    CheckEquipRequestResults(_ar, new MessageCodeResultParameter(_item, assassin.ID, _item.Category, slot.SlotID, false));
                }, _asyncResult =>
                {
                    if (EquipmentChanged != null)
                        EquipmentChanged(_item, false);
                }, new KeyValuePair("IgnoreErrors", ""), new KeyValuePair("IgnoreLoading", ""));

            }

        }

        private void EquipItem(AcierProtocol.Item _item)
        {

            // Same flow as ClaimItem: no request is sent unless the current assassin has a free
            // slot for the category.
            var assassin = UIScreenManager.Instance.GetUIComponent<UIAssassinSelectionState>().CurrentAssassin;

            var slot = assassin.GetFreeItemSlot(_item.Category);


            if (slot != null)
            {
                _item.ActivateRequest(delegate(System.IAsyncResult _ar)
                {
                    CheckEquipRequestResults(_ar, new MessageCodeResultParameter(_item, assassin.ID, _item.Category, slot.SlotID, false));
                }, _asyncResult =>
                {
                    if (EquipmentChanged != null)
                        EquipmentChanged(_item, false);
                }, new KeyValuePair("IgnoreErrors", ""), new KeyValuePair("IgnoreLoading", ""));

            }

        }

        private void SellItem(AcierProtocol.Item _item)
        {
            var popup = PopupUtils.CreatePopupMessage(9, StringTableId.ConfirmSellTitle, StringTableId.ConfirmSellDesc, _item.GetDisplayNameId());

            PopupUtils.AddCloseButton(popup, StringTableId.Cancel, null);
            PopupUtils.AddButton(popup, StringTableId.ConfirmButtonSell, (a) => SellItemAsync(_item));
        }

        private void UnEquipItem(AcierProtocol.Item _item)
        {
            var assassin = UIScreenManager.Instance.GetUIComponent<UIAssassinSelectionState>().CurrentAssassin;


            // Unequip needs no free slot; it passes slot -1 locally and sends the assassin ID as a
            // request parameter.
            _item.UnequipRequest(delegate (IAsyncResult _ar)
            {
                CheckEquipRequestResults(_ar, new MessageCodeResultParameter(_item, assassin.ID, _item.Category, -1, true));
            }, _asyncResult =>
            {
                if (EquipmentChanged != null)
                    EquipmentChanged(_item, false);

            }, new KeyValuePair("AssassinId", assassin.ID.ToString()));
               
        }

        private void SellItemAsync(AcierProtocol.Item _item)
        {
            // After a completed sale with no error, DisableScreen runs as a coroutine on the
            // screen manager.
            _item.SellRequest(_ar =>
                {
                    CheckSellRequestResults(_ar, new MessageCodeResultParameter(_item, 0, AcierProtocol.Item.EItemCategory.EIC_Unknown, 0, true));
                },
                _asyncResult =>
                {
                    var ar = _asyncResult as AsyncRequest;

                    if (ar != null && ar.State == AsyncRequest.EState.Completed)
                    {


                        if (ar.Error == ErrorCode.NoError)
                        {
                            UIScreenManager.Instance.StartScreenCoroutine(DisableScreen());
                        }                    
                    }
                });
        }

        /// <summary>
        /// Coroutine run after a sale. It marks the item as not in use and raises EquipmentChanged.
        /// It then removes the sold item from the inventory screen's compare entries by FullName,
        /// refreshes the slot summary, closes the view, and yields once.
        /// </summary>
        private IEnumerator<object> DisableScreen()
        {
            m_item.UseEquipment = false;

            if (EquipmentChanged != null)
                EquipmentChanged(m_item, false);

            var otherScreen = UIScreenManager.Instance.GetUIComponent<UIAssassinInventoryState>().InventoryScreen;

            if (otherScreen.InventoryListHandler.CompareItems != null)
            {
                // ToList copies the entries, so removing keys from the dictionary inside the loop
                // does not break enumeration.
                foreach (var delegateari in otherScreen.InventoryListHandler.CompareItems.ToList())
                {

                    var ar = delegateari.Value;

                    if (ar != null && ar.FullName == m_item.FullName)
                    {
                        otherScreen.InventoryListHandler.CompareItems.Remove(delegateari.Key);
                    }
                }
            }

            var available = UserInventory.GetSlotCount(AcierProtocol.Item.EItemCategory.EIC_Headgear);

            // One is subtracted for the sold item, so 12 listed items show 11 used.
            var size = Social.LocalUser.ItemList.Count() - 1;

            var data = new InventoryInfoHandler.Data()
            {
                TotalSpace = (int)available,
                UsedSpace = (int)size
            };

            otherScreen.InventoryInfoHandler.Init(data);

            ViewManager.Instance.TransitionToOriginView("OUT", 0.075f);

            yield return null;
        }


        #region Callback

        /// <summary>
        /// Waiting shows a masked wait. Completed hides it and, with no error, applies the change
        /// locally and closes the view. An error only hides the wait.
        /// </summary>
        private void CheckEquipRequestResults(IAsyncResult _response, MessageCodeResultParameter _parameter)
        {
            var computedResult = _response as AsyncResult;

            if (computedResult != null)
            {
                computedResult.TreatAsyncRequestResult(_asyncRequest =>
                {

                    switch (_asyncRequest.State)
                    {
                        case AsyncRequest.EState.Waiting:
                            UIScreenManager.Instance.GetUIUtilityScreen.ShowMaskedWait(_fnOnButtonPress: null, _autoReset: true);
                            break;
                        case AsyncRequest.EState.Completed:
                            UIScreenManager.Instance.GetUIUtilityScreen.HideWait();
                            switch (_asyncRequest.Error)
                            {
                                case ErrorCode.NoError:
                                    {
                                        if (_parameter.Item != null)
                                        {
                                            // The branch follows m_item.UseEquipment, not the
                                            // request type: false equips the item in the captured
                                            // slot, true unequips it from the assassin.
                                            if(!m_item.UseEquipment)
                                                _parameter.Item.Equip(_parameter.AssassinId, _parameter.Category, _parameter.SlotId);
                                            else
                                                _parameter.Item.Unequip(_parameter.AssassinId);
                                        }
                                      
                                        ViewManager.Instance.TransitionToOriginView("OUT", 0.075f);
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }

                });

            }
        }

        /// <summary>
        /// On a successful sale, clears the current assassin's slot that holds the item, then sends
        /// an unequip request whose callbacks do nothing.
        /// </summary>
        private void CheckSellRequestResults(IAsyncResult _response, MessageCodeResultParameter _parameter)
        {
            var computedResult = _response as AsyncResult;

            if (computedResult != null)
            {
                computedResult.TreatAsyncRequestResult(_asyncRequest =>
                {

                    switch (_asyncRequest.State)
                    {
                        case AsyncRequest.EState.Waiting:
                            UIScreenManager.Instance.GetUIUtilityScreen.ShowWait(_waitText: StringTableId.ConfirmWait, _fnOnButtonPress: null);
                            break;
                        case AsyncRequest.EState.Completed:
                            UIScreenManager.Instance.GetUIUtilityScreen.HideWait();
                            if (_asyncRequest.Error != ErrorCode.NoError)
                                break;

                                    var assassinId = UIScreenManager.Instance.GetUIComponent<UIAssassinSelectionState>().CurrentAssassin.ID;

                                    // Matches slots by reference to the sold item; when none
                                    // matches, the slots are left unchanged.
                                    var currentItem = Social.LocalUser.assassins.CurrentAssassin.EquippableSlots.Where(_x => _x.CurrentEquippable != null).ToList().Find(_x => _x.CurrentEquippable.Payload == _parameter.Item);

                                    if (currentItem != null) currentItem.CurrentEquippable = null;

                                    _parameter.Item.UnequipRequest(delegate (IAsyncResult _ar)
                                    {
                                        //Empty Response
                                    }, delegate (AsyncResult _asyncResult)
                                    {
                                        //Empty Response
                                    }, new KeyValuePair("AssassinId", assassinId.ToString()));
                            

                            break;
                        default:
                            break;
                    }

                });

            }
        }


        #endregion
    }
}
