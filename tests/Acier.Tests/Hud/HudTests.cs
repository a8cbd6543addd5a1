using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Acier.Tests.Ui;
using Acier.Tests.Web;
using AssetBundleData;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Database;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Hud
{
    /// <summary>
    /// The HUD over the shipped mission: the game booted against the game-server stand-in, the mission loaded as the
    /// debug menu's Load Mission From Xml does; UiMain opens the HUD (its shared root's objective tracker, timer and
    /// pause button) once the mission is set up.
    /// </summary>
    public sealed class HudTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own prefs file,
        /// server on a free port and database directory.
        /// </summary>
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-hud-" + Guid.NewGuid() + ".json");
        private readonly GameServer.GameServer m_server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        private readonly string m_databaseDir = Path.Combine(Path.GetTempPath(), "acier-hud-db-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// A game database whose bait skill is used through the intimidation rule (as SkillTests' database does).
        /// </summary>
        const string Database = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Database>
  <Entry Class=""RuleDefinition"" GameID=""IntimidationRule"">
    <Status>Production</Status>
    <Name>IntimidationRule</Name>
  </Entry>
  <Entry Class=""SkillDefinition"" GameID=""Bait"">
    <Status>Production</Status>
    <Name>Bait</Name>
    <Type>Bait</Type>
    <BaseSkillType>Bait</BaseSkillType>
    <RuleType>IntimidationRule</RuleType>
  </Entry>
</Database>";

        public HudTests()
        {
            // Clears frames queued by a previous test. These settings are all made before a test
            // creates any game object.
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            Resources.RootPath = UiHost.ResourcesPath;
            // The variable is process-wide; Dispose clears it so later tests do not reach this
            // instance's server after it is disposed.
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", m_server.ApiUrl);
        }

        public void Dispose()
        {
            // The mission is shut down before the server it may still be talking to is disposed.
            MissionManager.Shutdown();
            PlayerLoop.Reset();
            Environment.SetEnvironmentVariable("ACIER_SERVER_URL", null);
            m_server.Dispose();
            File.Delete(m_prefs);
            // Only the skill test creates this directory.
            if (Directory.Exists(m_databaseDir))
            {
                Directory.Delete(m_databaseDir, true);
            }
        }

        /// <summary>
        /// Boots the game to its hub, loads santacroce_0001 as DebugMenuMission.SwitchScene does and runs a second of
        /// frames: the HUD is open.
        /// </summary>
        static GameObject LoadSantaCroce()
        {
            Startup startup = new GameObject("Startup").AddComponent<Startup>();
            Stopwatch watch = Stopwatch.StartNew();
            // note: the start's last answer (the statics) is let arrive before the mission loads
            while (!(startup.ProfileManager != null && startup.ProfileManager.Valid && Application.loadedLevelName == "UI" && Assets.Scripts.UI.Database.GuiDatabaseManager.TemplateManager.AvatarDefinition != null) && watch.ElapsedMilliseconds < 20000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(5);
            }
            string xml = File.ReadAllText(Path.Combine(UiHost.ResourcesPath, "Missions", "santacroce_0001.xml"));
            MissionManager.Instance.PrepareMissionLoad(false);
            SceneLoader.Instance.PrepareScene(xml, false);
            // One second of frames for UiMain to open the HUD.
            PlayerLoop.RunFor(1f);
            GameObject hud = GameObject.Find("SharedRoot");
            Assert.NotNull(hud);
            return hud;
        }

        static string Text(GameObject _hud, string _path)
        {
            // A wrong path throws NullReferenceException here rather than failing an assertion.
            return _hud.transform.Find(_path).GetComponent<UILabel>().text;
        }

        [Fact]
        public void TheTrackerShowsTheMissionsObjectivesAndChecksTheFirstOnceDone()
        {
            GameObject hud = LoadSantaCroce();

            Assert.Equal("Find the informant of Informant", Text(hud, "ObjectiveTracker/MainObjective"));
            // the modifiers under it show the next objectives of the mission that are shown (active or decided)
            string[] labels = hud.GetComponentsInChildren<UILabel>().Select(_label => _label.text).ToArray();
            // Skip(1) leaves out the main objective, which has its own label; up to three
            // objectives follow it.
            string[] shown = global::Mission.PublicMissionTracker.s_Instance.Objectives.Skip(1).Take(3).Where(_objective => _objective.Container.Visible).Select(_objective => _objective.Description).ToArray();
            Assert.NotEmpty(shown);
            Assert.All(shown, _description => Assert.Contains(_description, labels));
            UIToggle checkBox = hud.transform.Find("ObjectiveTracker/StatusBox").GetComponent<UIToggle>();
            Assert.False(checkBox.value);

            // the informant identified: the tracker checks its objective
            LogicMain.Player.transform.position = new Vector3(30.0f, 0.0f, 5.5f);
            PlayerLoop.RunFor(2f);
            Assert.True(checkBox.value);
            Assert.Equal("Find the informant of Informant", Text(hud, "ObjectiveTracker/MainObjective"));
        }

        [Fact]
        public void TheTimerCountsDownAndThePauseButtonStopsTheLogicClock()
        {
            GameObject hud = LoadSantaCroce();
            PlayerLoop.RunFor(2f);
            Assert.Equal("09", Text(hud, "OnScreenTimer/Minutes"));
            // A range rather than one value, as the seconds shown depend on how the frames fell.
            Assert.InRange(int.Parse(Text(hud, "OnScreenTimer/Seconds")), 55, 58);

            UICamera.Click(hud.transform.Find("Pause/PauseButton").gameObject);
            // One frame for the click to take effect.
            PlayerLoop.RunFrame();
            Assert.True(MissionManager.IsPause);
            int turn = LogicMain.CurrentTurn;
            string seconds = Text(hud, "OnScreenTimer/Seconds");
            // Neither the logic turn nor the timer label moves while paused.
            PlayerLoop.RunFor(2f);
            Assert.Equal(turn, LogicMain.CurrentTurn);
            Assert.Equal(seconds, Text(hud, "OnScreenTimer/Seconds"));

            // The same button resumes.
            UICamera.Click(hud.transform.Find("Pause/PauseButton").gameObject);
            PlayerLoop.RunFor(1f);
            Assert.False(MissionManager.IsPause);
            Assert.True(LogicMain.CurrentTurn > turn);
        }

        [Fact]
        public void ATapOnASkillButtonHasThePlayerUseItsSkillAndTheButtonShowsItInUse()
        {
            GameObject hud = LoadSantaCroce();
            Directory.CreateDirectory(m_databaseDir);
            File.WriteAllText(Path.Combine(m_databaseDir, "core.database"), Database);
            // Built after the mission has loaded; the instance is not kept, only its construction
            // is used.
            new GameDB(m_databaseDir + Path.DirectorySeparatorChar, AssetBundleInfo.EQuality.High);
            Enum<SkillTypes> bait = new Enum<SkillTypes>(SkillTypes.Bait);
            LogicMain.PlayerEntity.Skills.AddSkill(bait);
            UISprite cooldown = hud.transform.Find("SkillWheel/Bait/Cooldown").GetComponent<UISprite>();
            // The cooldown sprite shows while the skill is idle.
            Assert.True(cooldown.visible);

            // the bait button stands for the bait skill: the player uses it, the button shows it in use
            UICamera.Click(hud.transform.Find("SkillWheel/Bait").gameObject);
            // The click changes the state at once, with no frame run.
            Assert.Equal(ESkillState.Active, LogicMain.PlayerEntity.Skills.GetState(bait));
            Assert.False(cooldown.visible);

            // its rule has no lasting effect: the skill is idle again, and so is its button
            PlayerLoop.RunFor(0.5f);
            Assert.Equal(ESkillState.Idle, LogicMain.PlayerEntity.Skills.GetState(bait));
            Assert.True(cooldown.visible);

            // a button whose skill the player does not carry does nothing
            UICamera.Click(hud.transform.Find("SkillWheel/Disappear").gameObject);
            // Disappear was never added to the player's skills.
            Assert.True(hud.transform.Find("SkillWheel/Disappear/Cooldown").GetComponent<UISprite>().visible);
        }

        [Fact]
        public void TheMiniMapShowsThePlayerAndTheNpcsAroundHimAndFollowsThem()
        {
            GameObject hud = LoadSantaCroce();
            Transform[] icons = hud.transform.Find("MiniMap/Map").GetComponentsInChildren<UISprite>().Select(_sprite => _sprite.transform).ToArray();
            Transform player = icons.Single(_icon => _icon.name == "Player");
            Transform target = icons.Single(_icon => _icon.name == "Assassinate");
            Assert.Equal("hud_minimap_icon_player", player.GetComponent<UISprite>().spriteName);
            Assert.Equal(2, icons.Count(_icon => _icon.name == "Enemy"));
            // The player's icon sits at the map's centre.
            Assert.Equal(Vector3.zero, player.localPosition);
            // Salviati stands north-east, past the map's reach: his icon waits at the map's border, towards him
            Assert.Equal("ClippedEntities", target.parent.name);
            Assert.True(target.localPosition.x > 0.0f && target.localPosition.y > 0.0f);
            // Compared to one decimal place: the clipped icon lies about 100 units from the
            // centre.
            Assert.Equal(100.0f, target.localPosition.magnitude, 1);

            // the player at Salviati's side: Salviati's icon comes to the centre of the map
            LogicMain.Player.transform.position = SceneLoader.Instance.Root.GetComponentsInChildren<MissionNpcSpawn>(true).Single(_spawn => _spawn.name == "Target_Salviati").GameEntity.Position;
            PlayerLoop.RunFrame();
            Assert.Equal("Entities", target.parent.name);
            // Within one unit of the centre.
            Assert.InRange(target.localPosition.magnitude, 0.0f, 1.0f);
        }

        [Fact]
        public void AnInfoTheLogicSendsShowsAsAnOnScreenMessage()
        {
            GameObject hud = LoadSantaCroce();
            var logic = (Assets.Scripts.Mission.Logic.Components.LogicInterface)Assets.Scripts.Mission.UI.UiMain.Instance.LogicInterface;

            // text 452 of the shipped English texts is "Level"
            logic.OnSendInfo(AcierProtocol.EInfoEventType.Info, 452);
            PlayerLoop.RunFor(0.2f);
            Assert.Equal("Level", Text(hud, "OnScreenMessage/Message"));
        }

        [Fact]
        public void TwoInfosSentTogetherShowOneAfterTheOther()
        {
            GameObject hud = LoadSantaCroce();
            var logic = (Assets.Scripts.Mission.Logic.Components.LogicInterface)Assets.Scripts.Mission.UI.UiMain.Instance.LogicInterface;

            // texts 452 and 2825 of the shipped English texts are "Level" and "Equip"; an info shows for 3 seconds
            logic.OnSendInfo(AcierProtocol.EInfoEventType.Info, 452);
            logic.OnSendInfo(AcierProtocol.EInfoEventType.Info, 2825);
            // After 1 s the first info still shows; after 4 s in all, its 3 seconds are over and
            // the second shows.
            PlayerLoop.RunFor(1f);
            Assert.Equal("Level", Text(hud, "OnScreenMessage/Message"));
            PlayerLoop.RunFor(3f);
            Assert.Equal("Equip", Text(hud, "OnScreenMessage/Message"));
        }

        [Fact]
        public void AnAlphaTweenRunsItsConstrainedCallbacksOnceItHasPlayed()
        {
            // the HUD timer's running-out fade is such a tween; a tween handler waits on these callbacks
            var tween = new GameObject("Fade").AddComponent<Assets.Scripts.UI.NGUIExtensions.Tweens.BBTweenAlpha>();
            tween.duration = 0.1f;
            bool constrained = false;
            EventDelegate.Add(tween.onConstrained, () => constrained = true);

            tween.PlayForward();
            // Five times the tween's 0.1 s duration, leaving a margin over frame timing.
            PlayerLoop.RunFor(0.5f);
            Assert.True(constrained);
        }
    }
}
