using AcierProtocol;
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
            game.Profile.IncCounter(ECounterType.TutorialFirstContactStep, 8, null);
            game.Until(() => Step(game) == (long)ETutorialFirstContactStep.TutFcGuideDecrypt);
            game.Restart();

            // the globe's step shows its tip; going to the decryption screen is what it asks, and the next step shows there
            game.Until(() => GameObject.Find("DecryptTip") != null);
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "DecryptionButton");
            foreach (string tip in new[] { "EncryptedItems", "WeaponHack", "Algorithm" })
            {
                game.Until(() => GameObject.Find(tip + "Tip") != null && GameObject.Find(tip + "Blocker") != null);
                Assert.Null(GameObject.Find("DecryptTip"));
                long step = Step(game);
                game.Tap(UIScreenManager.Instance.CurrentScreen.transform, tip + "Blocker");
                game.Until(() => Step(game) == step + 1);
            }

            // past the last step no step may show: the flow ends at the step the profile keeps, and a second tap counts nothing
            game.Tap(UIScreenManager.Instance.CurrentScreen.transform, "AlgorithmBlocker");
            Assert.Equal((long)ETutorialFirstContactStep.TutFcGuidePressDecryptButton, Step(game));
            TutorialHandler.Manager = null;
        }

        private static long Step(MetaScreenHarness _game)
        {
            return AcierClientLogic.FirstContact.Step(_game.Profile.UserProfile);
        }
    }
}
