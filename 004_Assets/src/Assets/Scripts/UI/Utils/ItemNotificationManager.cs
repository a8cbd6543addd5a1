/*
 * Keeps a list of EventDelegate listeners for inventory notification changes and a list of new ID
 * strings; SendUpdate receives the new and old inventory plus the equipped items.
 */
using AcierProtocol;
using Assets.Scripts.UI.ScreenManager;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public class ItemNotificationManager
    {
        public List<EventDelegate> onInventoryNotificationChange;

        private List<String> m_newIDs;

        private void OnDestroy()
        {
        }

        public void SendUpdate(Inventory _newInventory, Inventory _oldInventory, List<EquippedItem> _equippedItems)
        {
        }
    }
}
