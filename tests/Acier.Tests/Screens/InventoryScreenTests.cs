using System;
using System.Linq;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Xunit;
using static Acier.Tests.Screens.MetaGameSession;

namespace Acier.Tests.Screens
{
    /// <summary>
    /// The inventory screen opened from the hub: equip, sell and buying slots go through ProfileManager to the
    /// game-server stand-in, and the screen shows the inventory that comes back.
    /// </summary>
    [Collection("GameServer")]
    public sealed class InventoryScreenTests
    {
        /// <summary>Gives the player an item and resources, as the debug menu's cheats do.</summary>
        private static void Cheat(MetaGameSession _session, CheatRequest.CheatType _type, int _param1 = 0, int _param2 = 0)
        {
            IAsyncResult done = null;
            _session.Profiles.UserProfileCheat(_type, "", new CheatParameters { Param1 = _param1, Param2 = _param2 }, _ar => done = _ar);
            // The cheat's callback comes from a coroutine, so frames must run until it has come.
            Until(() => done != null);
        }

        [Fact]
        public void EquippingSellingAndBuyingASlotChangeTheInventory()
        {
            using (MetaGameSession session = new MetaGameSession())
            {
                Cheat(session, CheatRequest.CheatType.ADD_ITEM, 1);
                Cheat(session, CheatRequest.CheatType.ADD_ITEM, 1);
                // 100 hard currency; Param2 names the resource type.
                Cheat(session, CheatRequest.CheatType.ADD_RESOURCES, 100, (int)EResourceType.HardCurrency);
                Item first = session.Profiles.UserProfile.Inventory.items[0];

                Tap("InventoryButton");
                Assert.Equal(EScreenID.AssassinInventory, UIScreenManager.Instance.CurrentScreen.ID);
                // Opening the screen raised no exception in any frame.
                Assert.Empty(UnityEngine.PlayerLoop.Exceptions);
                // Two items held out of 20 slots.
                Assert.Equal("2/20", Text("InventorySpace"));

                Tap("InventoryItem0");
                Tap("EquipButton");
                Until(() => session.Assassin.equippedItems.Any(_e => _e.item.id == first.id));

                // The sell button shows for an item the assassins cannot use yet (the panel's claim mode); it sends this request.
                Item second = session.Profiles.UserProfile.Inventory.items[1];
                int softCurrency = session.Profiles.UserProfile.softCurrency;
                AsyncResult sold = null;
                second.SellRequest(null, _result => sold = _result);
                Until(() => sold != null);
                Assert.Equal(AsyncRequest.EState.Completed, sold.State);
                Assert.DoesNotContain(session.Profiles.UserProfile.Inventory.items, _i => _i.id == second.id);
                // Selling adds the item's price to soft currency.
                Assert.Equal(softCurrency + second.TightVirtualPrice(), session.Profiles.UserProfile.softCurrency);

                Tap("BuySlotsButton");
                // The popup needs these frames to open before its button can be tapped.
                Frames(2);
                Tap("PopupButton");
                // Buying slots takes capacity from 20 to 25 and costs 50 of the 100 hard currency.
                Until(() => session.Profiles.UserProfile.Inventory.maxSize == 25);
                Assert.Equal(50, session.Profiles.UserProfile.hardCurrency);
            }
        }
    }
}
