using System;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.State.ProfileManager;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>
    /// An item as the inventory screen uses it: its value, frame and name, and its requests (equip, unequip, sell) through
    /// the ProfileManager. A request's callback gets the waiting request at once and the completed one with the answer;
    /// the completion handler gets the completed one. Parameters: "AssassinId", the assassin's place in the profile (else the active one).
    /// </summary>
    public static class ItemExtensions
    {
        /// <summary>The item's worth, to compare it with another: its base value.</summary>
        public static int GetValue(this Item _item)
        {
            return _item.baseValue;
        }

        /// <summary>The frame sprite of the item's quality.</summary>
        public static string GetInventoryItemFrame(this Item _item)
        {
            // Quality 3 gives "aUI_frame_item_3".
            return "aUI_frame_item_" + _item.quality;
        }

        /// <summary>The soft currency the item sells for: its base value (at least one).</summary>
        public static int TightVirtualPrice(this Item _item)
        {
            // A base value of 0 or below gives 1. A base value of 250 gives 250.
            return Math.Max(1, _item.baseValue);
        }

        /// <summary>The name the player knows the item by: its template's, else its category's.</summary>
        public static string GetDisplayNameId(this Item _item)
        {
            return string.IsNullOrEmpty(_item.templateName) ? AssassinInventoryUtils.ClassNameUtils.GetName(_item) : _item.templateName;
        }

        /// <summary>Equips the item on the assassin.</summary>
        public static void ActivateRequest(this Item _item, AsyncCallback _callback, Action<AsyncResult> _onCompleted, params KeyValuePair<string, string>[] _parameters)
        {
            Send<EquipItemResponse>(_callback, _onCompleted, _done => ProfileManager.Instance.EquipItem(AssassinOf(_parameters).id, _item.id, _done));
        }

        /// <summary>Takes the item off the assassin.</summary>
        public static void UnequipRequest(this Item _item, AsyncCallback _callback, Action<AsyncResult> _onCompleted, params KeyValuePair<string, string>[] _parameters)
        {
            Send<UnequipItemResponse>(_callback, _onCompleted, _done => ProfileManager.Instance.UnequipItem(AssassinOf(_parameters).id, _item.id, _done));
        }

        /// <summary>Sells the item.</summary>
        public static void SellRequest(this Item _item, AsyncCallback _callback, Action<AsyncResult> _onCompleted, params KeyValuePair<string, string>[] _parameters)
        {
            Send<SellItemResponse>(_callback, _onCompleted, _done => ProfileManager.Instance.SellItem(_item.id, _done));
        }

        /// <summary>The item is in use by the assassin, in the slot (the server's answer has equipped it).</summary>
        public static void Equip(this Item _item, int _assassinId, Item.EItemCategory _category, int _slotId)
        {
            // Only the flag changes here. The assassin and slot are not stored.
            _item.UseEquipment = true;
        }

        /// <summary>The item is no longer in use (the server's answer has taken it off).</summary>
        public static void Unequip(this Item _item, int _assassinId)
        {
            _item.UseEquipment = false;
        }

        /// <summary>
        /// The first AssassinId that parses to an index inside the profile's list wins. With two
        /// assassins, "1" picks the second, while "5" or "x" falls back to the active assassin.
        /// </summary>
        private static Assassin AssassinOf(KeyValuePair<string, string>[] _parameters)
        {
            UserProfile profile = ProfileManager.Instance.UserProfile;
            foreach (KeyValuePair<string, string> parameter in _parameters)
            {
                int index;
                if (parameter.Key == "AssassinId" && int.TryParse(parameter.Value, out index) && index >= 0 && index < profile.assassins.assassins.Count)
                    return profile.assassins.assassins[index];
            }
            return AppCache.Instance.UserHandler.ActiveAssassin;
        }

        /// <summary>
        /// The callback gets Waiting before the request is sent. On the answer, the callback gets
        /// the completed result first, then _onCompleted gets it. Either one may be null.
        /// </summary>
        private static void Send<T>(AsyncCallback _callback, Action<AsyncResult> _onCompleted, Action<AsyncCallback> _request)
        {
            if (_callback != null)
                _callback(new AsyncResult(AsyncRequest.EState.Waiting, ErrorCode.NoError));
            _request(_result =>
            {
                AsyncResult completed = AsyncResult.Completed<T>(_result);
                if (_callback != null)
                    _callback(completed);
                if (_onCompleted != null)
                    _onCompleted(completed);
            });
        }
    }
}
