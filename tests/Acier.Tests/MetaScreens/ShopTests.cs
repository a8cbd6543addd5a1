/*
 * Buys through the shop screen by tapping a category and then an item's buy button, and waits for
 * the profile to show the server's answer. The first test buys a key bundle for soft currency and
 * checks its price. It then taps a real-money product and sees hard currency unchanged, and calls
 * the purchase service directly to get the server's payment refusal. The second test buys an
 * outfit once, then shows that a second tap the player cannot pay for changes neither currency nor
 * inventory.
 */
using System.Linq;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.Network.Error;
using Assets.Scripts.UI.Providers;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>The shop screen from the hub: in-game bundles are bought with the game's currencies, in-app products stay unpaid.</summary>
    [Collection("GameServer")]
    public sealed class ShopTests
    {
        /// <summary>
        /// Returns 0 when the profile holds no entry of this type, so the first key counts from 0
        /// to 1.
        /// </summary>
        private static long Owned(UserProfile _profile, EResourceType _type)
        {
            Resource owned = _profile.resources.resources.FirstOrDefault(_r => _r.type == _type);
            return owned == null ? 0 : owned.amount;
        }

        [Fact]
        public void AnInGamePurchaseDeductsItsPriceAndAddsTheItemARealMoneyOneStaysUnpaid()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen shop = game.Open(EScreenID.ShopScreen);
            // The tap must wait until the category node exists, since Tap asserts that its target
            // is found.
            game.Until(() => shop.GetComponentsInChildren<Transform>().Any(_t => _t.name == "Shopcat_Decryption"));
            int soft = game.Profile.UserProfile.softCurrency;

            game.Tap(shop.transform, "Shopcat_Decryption/Category");
            game.Tap(shop.transform, "shop_key_algorithm1/Item/BuyButton");
            game.Until(() => Owned(game.Profile.UserProfile, EResourceType.DecryptedKeyAlgorithm1) == 1);
            // One key bundle costs exactly 100 soft currency.
            Assert.Equal(soft - 100, game.Profile.UserProfile.softCurrency);

            // Going back and reopening gives the real-money tap a freshly built shop screen.
            UIScreenManager.Instance.GoToPreviousScreen();
            shop = game.Open(EScreenID.ShopScreen);
            int hard = game.Profile.UserProfile.hardCurrency;
            game.Tap(shop.transform, "Shopcat_HcPackage/Category");
            game.Tap(shop.transform, "acier.hc.100/Item/BuyButton");
            // This purchase has no answer to wait for, so a fixed 100 frames let any late change
            // arrive before the check.
            for (int i = 0; i < 100; ++i)
            {
                PlayerLoop.RunFrame();
            }
            Assert.Equal(hard, game.Profile.UserProfile.hardCurrency);

            // note: the purchase goes through the native store's stand-in, whose transaction receipt the server refuses
            IAsyncDataResult<VerifyReceiptResponse> purchase = DataProvider.Instance.RequestAcierService.PurchaseProductFromShop("acier.hc.100");
            game.Until(() => purchase.IsCompleted);
            // EndGetResult hands back the refusal as an exception, and IsType both checks and
            // casts it.
            Assert.Equal(ErrorCode.HC_SHOP_PAYMENT_INVALID, Assert.IsType<AcierErrorException>(purchase.EndGetResult()).Error.ErrorCode);
            Assert.Equal(hard, game.Profile.UserProfile.hardCurrency);
        }

        [Fact]
        public void ABundleThePlayerCannotPayIsRefusedAndCostsNothing()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen shop = game.Open(EScreenID.ShopScreen);
            game.Until(() => shop.GetComponentsInChildren<Transform>().Any(_t => _t.name == "Shopcat_Outfits"));
            int soft = game.Profile.UserProfile.softCurrency;
            int items = game.Profile.UserProfile.Inventory.items.Count;

            game.Tap(shop.transform, "Shopcat_Outfits/Category");
            game.Tap(shop.transform, "shop_outfit_hooded_coat/Item/BuyButton");
            // The inventory must grow by exactly one, with the outfit as its last item.
            game.Until(() => game.Profile.UserProfile.Inventory.items.Count == items + 1);
            Assert.Equal("outfit_hooded_coat", game.Profile.UserProfile.Inventory.items.Last().guid);
            game.Tap(shop.transform, "shop_outfit_hooded_coat/Item/BuyButton");
            for (int i = 0; i < 100; ++i)
            {
                PlayerLoop.RunFrame();
            }
            // The total is 300, the price of the first purchase only; the refused second tap cost
            // nothing.
            Assert.Equal(soft - 300, game.Profile.UserProfile.softCurrency);
            Assert.Equal(items + 1, game.Profile.UserProfile.Inventory.items.Count);
        }
    }
}
