/*
 * Drives the assassin skill tree screen from the globe hub, with the Berserker assassin that
 * MetaGameSession creates. Each action is checked against the profile ProfileManager holds after
 * the server answers. Expected costs and training time are read from the static avatar definitions
 * rather than written as numbers, so the asserts follow the statics. The first two tests go
 * through taps on the screen; the third edits a skill wheel through SkillWheelManager and reads
 * the server's copy back from the assassin.
 */
using System;
using System.Linq;
using AcierProtocol;
using Assets.Scripts.UI.Database;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.SkillWheel;
using Xunit;
using static Acier.Tests.Screens.MetaGameSession;

namespace Acier.Tests.Screens
{
    /// <summary>
    /// The skill tree screen opened from the hub: each action goes through ProfileManager to the game-server stand-in,
    /// with the costs the statics give, and the screen shows the profile that comes back.
    /// </summary>
    [Collection("GameServer")]
    public sealed class SkillTreeScreenTests
    {
        /// <summary>
        /// The Berserker's tier 1 active skill at level 1. First throws if the statics lack that
        /// class, tier or level, which fails the test before it measures any cost.
        /// </summary>
        private static AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData FirstLevel()
        {
            return GuiDatabaseManager.TemplateManager.AvatarDefinition.classes.First(_c => _c.classTypeId == Assassin.EClassTypeId.Berserker)
                .tiers.First(_t => _t.id == 1).activeSkill.trainingData.First(_d => _d.level == 1);
        }

        [Fact]
        public void ASkillTrainsAbortsAndQuickFinishesWithTheStaticsCosts()
        {
            using (MetaGameSession session = new MetaGameSession())
            {
                Tap("SkillTreeButton");
                Assert.Equal(EScreenID.AssassinSkillTree, UIScreenManager.Instance.CurrentScreen.ID);
                // A fresh assassin starts with one skill point, shown as this label's text.
                Assert.Equal("1", Text("SkillPoints"));

                Tap("T1Unlock");
                // Unlocking is done once one tier shows on the assassin. Hard currency is read
                // only after this, so the unlock's own cost does not enter the quick-finish check
                // below.
                Until(() => session.Assassin.baseClassskillTiers != null && session.Assassin.baseClassskillTiers.skillTiers.Count == 1);
                int hardCurrency = session.Profiles.UserProfile.hardCurrency;

                AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData level = FirstLevel();
                // Read just before Train, so the drop equals the amount of the level's first cost
                // resource.
                int softCurrency = session.Profiles.UserProfile.softCurrency;
                Tap("T1Active");
                Tap("TrainButton");
                Until(() => session.Assassin.assassinSkillInTraining != null);
                Assert.Equal(softCurrency - level.costs.resources[0].amount, session.Profiles.UserProfile.softCurrency);
                // The statics give seconds and the training holds milliseconds; for example 60 s
                // is expected as 60000 ms.
                Assert.Equal(level.trainingTimeInSeconds * 1000, session.Assassin.assassinSkillInTraining.totalTimeInMs);
                // Training takes the only point, so the label reads 0 until the abort gives it
                // back.
                Assert.Equal("0", Text("SkillPoints"));

                Tap("AbortButton");
                Until(() => session.Assassin.assassinSkillInTraining == null);
                Assert.Equal("1", Text("SkillPoints"));

                Tap("TrainButton");
                Until(() => session.Assassin.assassinSkillInTraining != null);
                // A Train tap while training runs quick-finishes it: training ends, the skill
                // reaches level 1, and hard currency drops by the level's quick-finish cost.
                Tap("TrainButton");
                Until(() => session.Assassin.assassinSkillInTraining == null);
                Assert.Equal(1, session.Assassin.baseClassskillTiers.skillTiers[0].skills.activeSkill.level);
                Assert.Equal(hardCurrency - level.quickFinishCosts.resources[0].amount, session.Profiles.UserProfile.hardCurrency);
                Assert.Equal("1", Text("T1ActiveLevel"));
            }
        }

        [Fact]
        public void TrainingWithoutPointsIsRefusedAResetGivesThemBackAndASecondClassIsChosen()
        {
            using (MetaGameSession session = new MetaGameSession())
            {
                Tap("SkillTreeButton");
                Tap("T1Unlock");
                Until(() => session.Assassin.baseClassskillTiers != null && session.Assassin.baseClassskillTiers.skillTiers.Count == 1);
                Tap("T1Active");
                Tap("TrainButton");
                Until(() => session.Assassin.assassinSkillInTraining != null);
                Tap("TrainButton");
                Until(() => session.Assassin.assassinSkillInTraining == null);
                // After the quick finish the only point is spent, so the next Train tap must be
                // refused with a popup and start no training.
                Assert.Equal(0, session.Assassin.skillPoints);
                Tap("TrainButton");
                Assert.Equal("No skill points", Text("UIPopup/Frame/Header"));
                Assert.Null(session.Assassin.assassinSkillInTraining);
                Tap("UIPopup/Frame/BtnClose");

                // Reset returns the spent point and drops the active skill back to level 0.
                Tap("ResetButton");
                Until(() => session.Assassin.skillPoints == 1);
                Assert.Equal(0, session.Assassin.baseClassskillTiers.skillTiers[0].skills.activeSkill.level);

                // The second tab chooses an extended class; the server's choice must show both on
                // the assassin and in the tab's label.
                Tap("SecondTab");
                Tap("SelectShadowblade");
                Until(() => session.Assassin.extendedClassTypeId == Assassin.EClassTypeId.Shadowblade);
                Assert.Equal("Shadowblade", Text("SecondTabClassName"));
            }
        }

        [Fact]
        public void TheSkillWheelEditedBecomesTheAssassinsOnTheServer()
        {
            using (MetaGameSession session = new MetaGameSession())
            {
                // Slot 0 is set to Berserker with tier 1 at entry index 1, which is expected back
                // on the server as the entry at position 1.
                SkillWheel wheel = new SkillWheel();
                wheel.Wheel[0].Type = Assassin.EClassTypeId.Berserker;
                wheel.Wheel[0].Entries[1].tierId = 1;
                SkillWheelManager.Singleton.UpdateSkillWheel(wheel, true);

                IAsyncResult sent = null;
                // Sends the current wheel; once the callback has run, the profile's assassin holds
                // the wheel as the server stored it.
                SkillWheelManager.Singleton.SynchronizeCurrentSkillwheel(_ar => sent = _ar);
                Until(() => sent != null);

                // Single fails the test if there is no entry at position 1, or more than one.
                SkillWheelEntry entry = session.Assassin.skillWheel.entries.Single(_e => _e.position == 1);
                Assert.Equal(1, entry.tierId);
                Assert.Equal(Assassin.EClassTypeId.Berserker, entry.classType);
            }
        }
    }
}
