/*
 * Drives the shipped mission's objectives through MissionManager. Each test loads the mission with
 * SantaCroce, acts on the player, the NPCs or the HUD, runs frames, then reads the objectives'
 * results and the mission states recorded from OnMissionStateChanged. Success passes through
 * ShowOutro before Success. A killed informant, an expired primary time limit or a player who
 * gives up after death ends in Failed, and Retry rebuilds the scene with fresh objectives. The
 * handler is attached in the constructor before any load and detached in Dispose before the
 * manager shuts down.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Mission;
using Mission;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The shipped mission's objectives decide it through MissionManager: its primary objectives fulfilled, it succeeds;
    /// a primary time limit run out, it fails, and retrying restarts it.
    /// </summary>
    public sealed class ObjectiveTests : IDisposable
    {
        /// <summary>
        /// Every state MissionManager reports, in order. Tests read its last entry or its last two
        /// entries, and the Retry test clears it so it can compare the full sequence.
        /// </summary>
        readonly List<EMissionState> m_states = new List<EMissionState>();

        public ObjectiveTests()
        {
            PlayerLoop.Reset();
            // Subscribing before the mission loads captures the InProgress state that the load
            // reports.
            MissionManager.Instance.OnMissionStateChanged += m_states.Add;
        }

        public void Dispose()
        {
            MissionManager.Instance.OnMissionStateChanged -= m_states.Add;
            MissionManager.Shutdown();
            PlayerLoop.Reset();
        }

        [Fact]
        public void FulfillingThePrimaryObjectivesEndsTheMissionInSuccessAfterItsOutro()
        {
            GameObject root = SantaCroce.Load(SantaCroce.Xml());
            Assert.Equal(EMissionState.InProgress, m_states[m_states.Count - 1]);
            ObjectiveIdentify identify = root.GetComponentInChildren<ObjectiveIdentify>(true);
            ObjectiveKill kill = root.GetComponentInChildren<ObjectiveKill>(true);
            ObjectiveEscape escape = root.GetComponentInChildren<ObjectiveEscape>(true);
            ObjectiveStayAlive stayAlive = root.GetComponentInChildren<ObjectiveStayAlive>(true);

            SantaCroce.PlayThrough(root);

            Assert.Equal(EObjectiveResult.Fulfilled, identify.Result);
            Assert.Equal(EObjectiveResult.Fulfilled, kill.Result);
            Assert.Equal(EObjectiveResult.Fulfilled, escape.Result);
            Assert.Equal(EObjectiveResult.Fulfilled, stayAlive.Result);
            // The objectives are fulfilled as soon as PlayThrough returns. Success comes only
            // after 2.5 s more, once ShowOutro has been reported.
            Assert.DoesNotContain(EMissionState.Success, m_states);
            PlayerLoop.RunFor(2.5f);
            Assert.Equal(new[] { EMissionState.ShowOutro, EMissionState.Success }, m_states.GetRange(m_states.Count - 2, 2));
        }

        [Fact]
        public void OptionalObjectivesAreFulfilledOnTheirConditionWithoutEndingTheMission()
        {
            GameObject root = SantaCroce.Load(SantaCroce.Xml());
            ObjectiveGetInRangeMobile reachCourier = root.GetComponentInChildren<ObjectiveGetInRangeMobile>(true);
            ObjectiveKillEnemyType killGuards = root.GetComponentInChildren<ObjectiveKillEnemyType>(true);
            killGuards.UpdateDescription();
            Assert.Equal("Kill 2 guards", killGuards.Description);

            // The courier's position at load. The player is placed 6 m and then 4 m from it along
            // x, so the reach radius lies between 4 and 6 m.
            Vector3 courier = System.Linq.Enumerable.Single(root.GetComponentsInChildren<MissionNpcSpawn>(true), _spawn => _spawn.name == "Courier").GameEntity.Position;
            LogicMain.Player.transform.position = courier + new Vector3(6.0f, 0.0f, 0.0f);
            PlayerLoop.RunFrames(5);
            Assert.Equal(EObjectiveResult.Undefined, reachCourier.Result);
            LogicMain.Player.transform.position = courier + new Vector3(4.0f, 0.0f, 0.0f);
            PlayerLoop.RunFrames(5);
            Assert.Equal(EObjectiveResult.Fulfilled, reachCourier.Result);

            // The guard objective needs two kills. One kill leaves it Undefined and the second
            // fulfils it, matching its "Kill 2 guards" description.
            SantaCroce.Kill(root, "Guard_01");
            PlayerLoop.RunFrames(5);
            Assert.Equal(EObjectiveResult.Undefined, killGuards.Result);
            SantaCroce.Kill(root, "Guard_02");
            PlayerLoop.RunFrames(5);
            Assert.Equal(EObjectiveResult.Fulfilled, killGuards.Result);

            ObjectiveUi tapSmokeBomb = root.GetComponentInChildren<ObjectiveUi>(true);
            // Pressing another widget leaves the UI objective Undefined. The SmokeBomb press
            // fulfils it, and the result is read at once, with no frame run in between.
            MissionManager.Instance.Phase.OnWidgetPress("HUD/SkillButtons/Flee");
            Assert.Equal(EObjectiveResult.Undefined, tapSmokeBomb.Result);
            MissionManager.Instance.Phase.OnWidgetPress("HUD/SkillButtons/SmokeBomb");
            Assert.Equal(EObjectiveResult.Fulfilled, tapSmokeBomb.Result);

            // After 2.5 s the mission is still InProgress, so fulfilled optional objectives do not
            // end it.
            PlayerLoop.RunFor(2.5f);
            Assert.Equal(EMissionState.InProgress, m_states[m_states.Count - 1]);
        }

        [Fact]
        public void KillingTheInformantFailsTheMission()
        {
            GameObject root = SantaCroce.Load(SantaCroce.Xml());
            ObjectiveIdentify identify = root.GetComponentInChildren<ObjectiveIdentify>(true);
            SantaCroce.Kill(root, "Informant");
            PlayerLoop.RunFor(2.5f);

            Assert.Equal(EObjectiveResult.Failed, identify.Result);
            Assert.Equal(EMissionState.Failed, m_states[m_states.Count - 1]);
            // Failing a primary objective skips the outro.
            Assert.DoesNotContain(EMissionState.ShowOutro, m_states);
        }

        [Fact]
        public void APrimaryTimeLimitRunOutFailsTheMissionAndRetryRestartsIt()
        {
            // The edits make time limit 118 primary and cut every timeInSeconds="600" to 5.
            // Replace changes all matching text, so any other 600-second value would become 5 as
            // well.
            string xml = SantaCroce.Xml().Replace("<TimeLimit ID=\"118\" isPrimary=\"false\"", "<TimeLimit ID=\"118\" isPrimary=\"true\"").Replace("timeInSeconds=\"600\"", "timeInSeconds=\"5\"");
            GameObject root = SantaCroce.Load(xml);
            ObjectiveTimeLimit timeLimit = root.GetComponentInChildren<ObjectiveTimeLimit>(true);
            Assert.Equal(5, timeLimit.GetTime());

            // Five seconds use up the limit. The mission needs 2.5 s more to report Failed.
            PlayerLoop.RunFor(5.0f);
            Assert.Equal(EObjectiveResult.Failed, timeLimit.Result);
            PlayerLoop.RunFor(2.5f);
            Assert.Equal(EMissionState.Failed, m_states[m_states.Count - 1]);

            m_states.Clear();
            // Within ten frames, Retry must report Reloading, WaitingForGo and InProgress, and
            // build a new scene root with fresh objectives.
            MissionManager.Instance.Retry();
            PlayerLoop.RunFrames(10);
            Assert.Equal(new[] { EMissionState.Reloading, EMissionState.WaitingForGo, EMissionState.InProgress }, m_states);
            ObjectiveTimeLimit retried = SceneLoader.Instance.Root.GetComponentInChildren<ObjectiveTimeLimit>(true);
            Assert.NotSame(timeLimit, retried);
            Assert.Equal(EObjectiveResult.Undefined, retried.Result);
            // More than 4 s left shows that the timer restarted at 5 s instead of continuing from
            // zero.
            Assert.True(retried.GetTime() > 4);
            Assert.True(SceneLoader.Instance.Root.GetComponentInChildren<ObjectiveIdentify>(true).IsActive);
        }
    

        /// <summary>Kills the mission's player (no health left) and lets the HUD see it.</summary>
        static void KillPlayer()
        {
            // Damage equal to the current health, with the player as both source and target,
            // brings the health to zero.
            Assets.Scripts.Mission.Logic.Entities.Character player = LogicMain.PlayerEntity;
            Assets.Scripts.Mission.Logic.Combat.CombatHelper.ApplyGenericDamage(player, player, Assets.Scripts.Mission.Logic.Combat.EApplyDamageFlags.None, player.Health);
            PlayerLoop.RunFrames(5);
        }

        /// <summary>Presses the button of the HUD's revive popup that has this label (the mission has no popup screen).</summary>
        static void PressRevivePopup(string _label)
        {
            const System.Reflection.BindingFlags c_private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Reads UiMain's private m_playerPopupHelper, then that helper's m_popupConfiguration,
            // by reflection. If either field is renamed, GetField returns null and this line fails
            // with a null reference.
            object helper = typeof(Assets.Scripts.Mission.UI.UiMain).GetField("m_playerPopupHelper", c_private).GetValue(Assets.Scripts.Mission.UI.UiMain.Instance);
            Assets.Scripts.UI.Screens.Popup.PopUpConfiguration popup = (Assets.Scripts.UI.Screens.Popup.PopUpConfiguration)helper.GetType().GetField("m_popupConfiguration", c_private).GetValue(helper);
            // Single throws if no button, or more than one, has this label.
            Assets.Scripts.UI.ScreenManager.PopUpButtonConfiguration button = System.Linq.Enumerable.Single(popup.Buttons, _b => _b.Label == _label);
            // Invokes the button's own handler with its Data, as a press would. Five frames then
            // let the choice take effect.
            button.OnButtonPressed(button.Data);
            PlayerLoop.RunFrames(5);
        }

        [Fact]
        public void ThePlayersDeathOffersReviveWhichBringsHimBackOrElseTheMissionFails()
        {
            GameObject root = SantaCroce.Load(SantaCroce.Xml());
            ObjectiveStayAlive stayAlive = root.GetComponentInChildren<ObjectiveStayAlive>(true);

            // dead, the player is offered a revive; the mission waits for the answer
            KillPlayer();
            // The death fails StayAlive at once, yet the mission stays InProgress while the revive
            // popup waits for an answer.
            Assert.Equal(EObjectiveResult.Failed, stayAlive.Result);
            PlayerLoop.RunFor(2.5f);
            Assert.Equal(EMissionState.InProgress, m_states[m_states.Count - 1]);
            PressRevivePopup("REVIVE");
            Assert.False(((Assets.Scripts.Mission.Logic.StateMachines.ICheckedGameEntity)LogicMain.PlayerEntity).IsDead);
            // Reviving resets StayAlive to Undefined, so a second death can fail it again.
            Assert.Equal(EObjectiveResult.Undefined, stayAlive.Result);
            PlayerLoop.RunFor(2.5f);
            Assert.Equal(EMissionState.InProgress, m_states[m_states.Count - 1]);

            // dead again, he gives up: the mission fails
            KillPlayer();
            // Giving up after the second death is what moves the mission to Failed.
            PressRevivePopup("GIVE UP");
            PlayerLoop.RunFor(2.5f);
            Assert.Equal(EMissionState.Failed, m_states[m_states.Count - 1]);
        }

        [Fact]
        public void AfterSuccessTheMissionsOutroRunsBeforeTheMissionEnds()
        {
            GameObject root = SantaCroce.Load(SantaCroce.Xml());
            Outro outro = new GameObject("Outro").AddComponent<Outro>();
            // The outro clones this bare object, which is why Rays(Clone) appears in the scene
            // during ShowOutro.
            outro.RaysPrefab = new GameObject("Rays");
            // the scene's outro lasts a second (a serialized field)
            typeof(Outro).GetField("m_duration", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(outro, 1.0f);
            SantaCroce.PlayThrough(root);
            // Frames run until ShowOutro is reported, up to 1000 of them, so the test does not
            // depend on how many frames the success takes to be noticed.
            for (int i = 0; i < 1000 && !m_states.Contains(EMissionState.ShowOutro); ++i)
            {
                PlayerLoop.RunFrame();
            }
            Assert.Equal(EMissionState.ShowOutro, m_states[m_states.Count - 1]);
            Assert.NotNull(GameObject.Find("Rays(Clone)"));

            // the outro plays its duration, its rays go, then the mission ends in success
            PlayerLoop.RunFor(1.5f);
            // 1.5 s is longer than the 1 s duration set above, so the rays are gone and Success
            // has followed ShowOutro.
            Assert.Null(GameObject.Find("Rays(Clone)"));
            Assert.Equal(new[] { EMissionState.ShowOutro, EMissionState.Success }, m_states.GetRange(m_states.Count - 2, 2));
        }
    }
}
