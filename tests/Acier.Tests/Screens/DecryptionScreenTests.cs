/*
 * Drives the decryption screen from the globe hub through a MetaGameSession. A cheat gives the
 * profile three encrypted items, and the hub's button opens the screen. Taps on its Add and
 * Decrypt buttons are then checked against the screen's labels and against the profile that
 * ProfileManager holds after the server answers. Each step waits on frames through Tap or Until
 * before it reads state.
 */
using System;
using System.Linq;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Xunit;
using static Acier.Tests.Screens.MetaGameSession;

namespace Acier.Tests.Screens
{
    /// <summary>The decryption screen opened from the hub: encrypted items put in turn into an item through ProfileManager.</summary>
    [Collection("GameServer")]
    public sealed class DecryptionScreenTests
    {
        /// <summary>
        /// Amount of one resource type in the profile; a type with no entry in the list counts as 0
        /// rather than failing.
        /// </summary>
        private static long Owned(MetaGameSession _session, EResourceType _type)
        {
            Resource owned = _session.Profiles.UserProfile.resources.resources.FirstOrDefault(_r => _r.type == _type);
            return owned == null ? 0 : owned.amount;
        }

        [Fact]
        public void ADecryptionTurnsEncryptedItemsIntoAnItemAndNothingPutInIsRefused()
        {
            using (MetaGameSession session = new MetaGameSession())
            {
                IAsyncResult given = null;
                // Param1 is the count and Param2 the resource type. The callback only records that
                // the request has finished, and Until runs frames until it has.
                session.Profiles.UserProfileCheat(CheatRequest.CheatType.ADD_RESOURCES, "",
                    new CheatParameters { Param1 = 3, Param2 = (int)EResourceType.EncryptedItem }, _ar => given = _ar);
                Until(() => given != null);

                Tap("DecryptionButton");
                Assert.Equal(EScreenID.UIDecrytionScreen, UIScreenManager.Instance.CurrentScreen.ID);

                // Decrypting with nothing added must open a popup and leave the inventory empty,
                // so no item is made.
                Tap("DecryptButton");
                Assert.IsType<UIPopup>(UIScreenManager.Instance.CurrentPopup);
                Assert.Equal("Nothing to decrypt", Text("UIPopup/Frame/Header"));
                Tap("UIPopup/Frame/BtnClose");
                Assert.Empty(session.Profiles.UserProfile.Inventory.items);

                // Two of the three given items are put in: AddedCount goes to 2 and AvailableCount
                // to 3 - 2 = 1.
                Tap("AddButton");
                Tap("AddButton");
                Assert.Equal("2", Text("AddedCount"));
                Assert.Equal("1", Text("AvailableCount"));
                Tap("DecryptButton");
                Until(() => session.Profiles.UserProfile.Inventory.items.Count == 1);
                // Only the two added items are spent, so 3 - 2 = 1 encrypted item is still owned,
                // and the added count resets to 0.
                Assert.Equal(1, Owned(session, EResourceType.EncryptedItem));
                Assert.Equal("0", Text("AddedCount"));
                Assert.NotNull(GameObject("DecryptedItem"));
            }
        }

        /// <summary>
        /// Wraps Find. The type is named in full because UnityEngine is not imported and this
        /// method's own name would hide it.
        /// </summary>
        private static UnityEngine.GameObject GameObject(string _name)
        {
            return UnityEngine.GameObject.Find(_name);
        }
    }
}
