using AcierProtocol;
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
        public void TheDecryptionGuideStepsToItsEnd()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            TutorialHandler.Manager = null;
            game.Profile.IncCounter(ECounterType.TutorialFirstContactStep, 7, null);
            System.IAsyncResult given = null;
            game.Profile.UserProfileCheat(CheatRequest.CheatType.ADD_RESOURCES, "",
                new CheatParameters { Param1 = 1, Param2 = (int)EResourceType.EncryptedItem }, _ar => given = _ar);
            System.IAsyncResult created = null;
            game.Profile.CreateAssassin(Assassin.EClassTypeId.Berserker, "head_01", "Ezio", "Auditore", _ar => created = _ar);
            game.Until(() => given != null && created != null && Step(game) == (long)ETutorialFirstContactStep.TutFcGuideDecrypt);
            game.Restart();

            // the globe's step shows its tip; going to the decryption screen is what it asks, and the next step shows there
            game.Until(() => GameObject.Find("DecryptTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "DecryptionButton");
            string previous = "Decrypt";
            foreach (string tip in new[] { "EncryptedItems", "WeaponHack", "Algorithm" })
            {
                game.Until(() => GameObject.Find(tip + "Tip") != null && GameObject.Find(tip + "Blocker") != null);
                Assert.Null(GameObject.Find(previous + "Tip"));
                long step = Step(game);
                game.Tap(UIScreenManager.Instance.CurrentScreen.transform, tip + "Blocker");
                game.Until(() => Step(game) == step + 1);
                previous = tip;
            }

            // a completed step takes its tip and blocker away; the next asks for a decryption, whose item the screen shows
            game.Until(() => GameObject.Find("PressDecryptTip") != null);
            Assert.Null(GameObject.Find("AlgorithmTip"));
            Assert.Null(GameObject.Find("AlgorithmBlocker"));
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "AddButton");
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "DecryptButton");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideClaimDecryptedItem);

            // the claim step shows its tip; the item's claim button completes it, and the next step asks to go back
            game.Until(() => GameObject.Find("ClaimTip") != null);
            Assert.Null(GameObject.Find("PressDecryptTip"));
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "DecryptedEquipButton");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideDecryptBackToAssassinTab && GameObject.Find("GoBackTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "BackButton");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideInventory);

            // the inventory guide: the hub's step ends on the inventory screen, whose steps end on an item tapped and equipped
            game.Until(() => GameObject.Find("InventoryTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "InventoryButton");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideItemSelect && GameObject.Find("ItemSelectTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "InventoryItem0");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideItemEquip && GameObject.Find("ItemEquipTip") != null);
            // (the claim equipped the decrypted item, so the panel offers to take it off: a change of equipment all the same)
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "ItemPanel/UnequipWidget/UnequipButton");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideFinished);
            TutorialHandler.Manager = null;
        }

        [Fact]
        public void TheMissionSelectionGuideStepsFromTheLocationToTheHireling()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            TutorialHandler.Manager = null;
            game.Profile.IncCounter(ECounterType.TutorialFirstContactStep, 2, null);
            System.IAsyncResult created = null;
            game.Profile.CreateAssassin(Assassin.EClassTypeId.Berserker, "head_01", "Ezio", "Auditore", _ar => created = _ar);
            game.Until(() => created != null && Step(game) == (long)ETutorialFirstContactStep.TutFcGuideLocationSelect);
            game.Restart();

            // the location screen's step shows its tip, whose button ends it; each next screen's step shows there and ends
            // on the screen's way on (the mission tapped, the hirelings), the hireling step on the mission's start
            game.Until(() => GameObject.Find("Era_Italy") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "Era_Italy");
            game.Until(() => GameObject.Find("LocationTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "LocationTip/NextButton");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideMissionSelect);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "Location_Firenze_SantaCroce");
            game.Until(() => GameObject.Find("MissionSelectTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "Mission_santacroce_0001");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideLoadout && GameObject.Find("LoadoutTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "Hirelings");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideHirelingSelect && GameObject.Find("HirelingTip") != null);
            Assert.Null(GameObject.Find("LoadoutTip"));
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "StartMission");
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideAssassinsTab);
            Assets.Scripts.Mission.MissionManager.Shutdown();
            game.Restart();
            TutorialHandler.Manager = null;
        }

        private static long Step(MetaScreenHarness _game)
        {
            return AcierClientLogic.FirstContact.Step(_game.Profile.UserProfile);
        }
    }
}
