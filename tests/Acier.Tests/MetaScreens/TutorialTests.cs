using AcierProtocol;
using Assets.Scripts.Mission;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Ingame;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>The first contact's tutorial flow in the hub: each step shows in turn and moves the profile's step counter on.</summary>
    [Collection("GameServer")]
    public sealed class TutorialTests
    {
        [Fact]
        public void TheFirstContactRunsFromTheWelcomeToItsEnd()
        {
            using MetaScreenHarness game = new MetaScreenHarness(ETutorialFirstContactStep.TutFcWelcomeScreen);
            // the decryption guide needs an encrypted item, which only the server's cheat gives
            System.IAsyncResult given = null;
            game.Profile.UserProfileCheat(CheatRequest.CheatType.ADD_RESOURCES, "",
                new CheatParameters { Param1 = 1, Param2 = (int)EResourceType.EncryptedItem }, _ar => given = _ar);
            game.Until(() => given != null);

            // each step shows its tip where it acts; what it waits for (a tap, a screen change, a button) raises the step
            Next(game, "BtnContinue", ETutorialFirstContactStep.TutFcAssassinCreation, "AssassinsTabTip");
            Next(game, "Assassins", ETutorialFirstContactStep.TutFcAssassinCreation);
            Next(game, "Berserker", ETutorialFirstContactStep.TutFcAssassinCreation);
            // The name is typed with a trailing newline before Create is tapped.
            UICamera.Type(GameObject.Find("NameInput"), "Altair\n");
            Next(game, "Create", ETutorialFirstContactStep.TutFcGuideEraSelect);
            Next(game, "Back", ETutorialFirstContactStep.TutFcGuideEraSelect);
            Next(game, "BackButton", ETutorialFirstContactStep.TutFcGuideEraSelect, "EraTip");
            // The creation tip is gone once the era step is shown.
            Assert.Null(GameObject.Find("AssassinsTabTip"));
            Next(game, "EraBlocker", ETutorialFirstContactStep.TutFcGuideLocationSelect);
            Next(game, "Era_Italy", ETutorialFirstContactStep.TutFcGuideLocationSelect, "LocationTip");
            Next(game, "LocationTip/NextButton", ETutorialFirstContactStep.TutFcGuideMissionSelect);
            Next(game, "Location_Firenze_SantaCroce", ETutorialFirstContactStep.TutFcGuideMissionSelect, "MissionSelectTip");
            Next(game, "Mission_santacroce_0001", ETutorialFirstContactStep.TutFcGuideLoadout, "LoadoutTip");
            Next(game, "Hirelings", ETutorialFirstContactStep.TutFcGuideHirelingSelect, "HirelingTip");
            Next(game, "StartMission", ETutorialFirstContactStep.TutFcGuideAssassinsTab);

            // back from the mission (the game started again at the hub), the guide goes on to decryption and the inventory
            MissionManager.Shutdown();
            game.Restart();
            game.Until(() => GameObject.Find("AssassinsTabTip") != null);
            Next(game, "AssassinsTabBlocker", ETutorialFirstContactStep.TutFcGuideDecrypt, "DecryptTip");
            Assert.Null(GameObject.Find("AssassinsTabTip"));
            Next(game, "DecryptionButton", ETutorialFirstContactStep.TutFcGuideAddEncryptedItems, "EncryptedItemsTip");
            Next(game, "EncryptedItemsBlocker", ETutorialFirstContactStep.TutFcGuideAddWeaponHack, "WeaponHackTip");
            Next(game, "WeaponHackBlocker", ETutorialFirstContactStep.TutFcGuideAddDecryptAlgorithm, "AlgorithmTip");
            Next(game, "AlgorithmBlocker", ETutorialFirstContactStep.TutFcGuidePressDecryptButton, "PressDecryptTip");
            Assert.Null(GameObject.Find("AlgorithmTip"));
            Next(game, "AddButton", ETutorialFirstContactStep.TutFcGuidePressDecryptButton);
            Next(game, "DecryptButton", ETutorialFirstContactStep.TutFcGuideClaimDecryptedItem, "ClaimTip");
            Next(game, "DecryptedEquipButton", ETutorialFirstContactStep.TutFcGuideDecryptBackToAssassinTab, "GoBackTip");
            // (as a player would, the equip of the claimed item is answered before he goes on)
            game.Until(() => game.Profile.UserProfile.assassins.assassins[0].equippedItems.Count == 1);
            Next(game, "BackButton", ETutorialFirstContactStep.TutFcGuideInventory, "InventoryTip");
            Next(game, "InventoryButton", ETutorialFirstContactStep.TutFcGuideItemSelect, "ItemSelectTip");
            Next(game, "InventoryItem0", ETutorialFirstContactStep.TutFcGuideItemEquip, "ItemEquipTip");
            // (the claim equipped the decrypted item, so the panel offers to take it off: a change of equipment all the same)
            Next(game, "ItemPanel/UnequipWidget/UnequipButton", ETutorialFirstContactStep.TutFcGuideFinished);
            // The harness clears the manager only on Restart, not on its first boot, so it is
            // cleared here for the next test.
            TutorialHandler.Manager = null;
        }

        [Fact]
        public void AStepShowsOnlyAtItsStepOnItsScreenAndStaysWhenItsScreenIsLeft()
        {
            // the profile past the hub's steps: the hub shows none of them, the decryption screen its own step
            using MetaScreenHarness game = new MetaScreenHarness(ETutorialFirstContactStep.TutFcGuideAddEncryptedItems);
            // Waits until the hub is up before checking that none of its tips show.
            game.Until(() => GameObject.Find("DecryptionButton") != null);
            foreach (string tip in new[] { "AssassinsTabTip", "EraTip", "DecryptTip", "InventoryTip" })
            {
                Assert.Null(GameObject.Find(tip));
            }
            // On the decryption screen its own step's tip shows. The tap that opens the screen
            // does not move the step.
            Next(game, "DecryptionButton", ETutorialFirstContactStep.TutFcGuideAddEncryptedItems, "EncryptedItemsTip");

            // left through the back button (no flow blocks it), the step waits; back on its screen it shows and ends there
            Next(game, "BackButton", ETutorialFirstContactStep.TutFcGuideAddEncryptedItems);
            Assert.Equal(EScreenID.MissionEra, UIScreenManager.Instance.CurrentScreen.ID);
            Next(game, "DecryptionButton", ETutorialFirstContactStep.TutFcGuideAddEncryptedItems, "EncryptedItemsTip");
            Next(game, "EncryptedItemsBlocker", ETutorialFirstContactStep.TutFcGuideAddWeaponHack, "WeaponHackTip");
            TutorialHandler.Manager = null;
        }

        /// <summary>Taps the object on the screen shown; the profile's step becomes the one given, and the tip shows.</summary>
        private static void Next(MetaScreenHarness _game, string _tap, ETutorialFirstContactStep _step, string _tip = null)
        {
            // Waits for the object first, since Tap fails its assertion when nothing matches. Find
            // sees only active objects.
            _game.Until(() => GameObject.Find(_tap) != null);
            _game.Tap(UIScreenManager.Instance.CurrentScreen.transform, _tap);
            // With no tip given, only the step is checked.
            _game.Until(() => Step(_game) == (long)_step && (_tip == null || GameObject.Find(_tip) != null));
        }

        private static long Step(MetaScreenHarness _game)
        {
            return AcierClientLogic.FirstContact.Step(_game.Profile.UserProfile);
        }
    }
}
