/*
 * Writes a one-skill game database to a temporary folder and constructs a GameDB from it. It then
 * starts a mission with a player and records every skill event that player emits. The tests check
 * triggering, refusal, cooldown reporting and removal of the intimidation skill. Time advances by
 * LogicMain.TurnDuration through PlayerLoop and then LogicMain. Dispose unregisters entities,
 * unloads the mission, restores the player loop and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AcierProtocol;
using AssetBundleData;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Database;
using SolraDor.Messenger;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The player's skills: a skill it carries, whose definition names a rule, is used through its rule and is in use
    /// until its effects are over; a skill it does not carry, one without a rule, or one in use is refused.
    /// </summary>
    public sealed class SkillTests : IDisposable
    {
        /// <summary>
        /// A game database with the intimidation skill, of rank 2, and its rule, the skill's name being its id.
        /// </summary>
        const string Database = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Database>
  <Entry Class=""RuleDefinition"" GameID=""IntimidationRule"">
    <Status>Production</Status>
    <Name>IntimidationRule</Name>
  </Entry>
  <Entry Class=""SkillDefinition"" GameID=""Intimidation_01"">
    <Status>Production</Status>
    <Name>Intimidation_01</Name>
    <Type>Intimidation_01</Type>
    <BaseSkillType>Intimidation_01</BaseSkillType>
    <RuleType>IntimidationRule</RuleType>
    <Categories>None</Categories>
    <ActivationType>None</ActivationType>
    <Priority>0</Priority>
    <Blocking>true</Blocking>
    <Abortable>false</Abortable>
    <ForceSkillWheel>false</ForceSkillWheel>
    <Rank>2</Rank>
    <MaxRank>5</MaxRank>
  </Entry>
</Database>";

        /// <summary>
        /// Wrapped once for all tests; the same value is used to add, trigger and query the skill.
        /// </summary>
        static readonly Enum<SkillTypes> Intimidation = new Enum<SkillTypes>(SkillTypes.Intimidation);

        /// <summary>
        /// A unique temp folder for each test instance, so instances do not share a database file.
        /// </summary>
        readonly string m_databaseDir = Path.Combine(Path.GetTempPath(), "acier_skills_" + Guid.NewGuid().ToString("N"));
        readonly PlayerCharacter m_player;
        readonly List<ESkillEventType> m_events = new List<ESkillEventType>();

        public SkillTests()
        {
            Directory.CreateDirectory(m_databaseDir);
            File.WriteAllText(Path.Combine(m_databaseDir, "core.database"), Database);
            // The GameDB instance itself is discarded; the tests rely on its construction from
            // this folder, which is what later gives the skill rank 2.
            new GameDB(m_databaseDir + Path.DirectorySeparatorChar, AssetBundleInfo.EQuality.High);

            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            LogicMain.InitPlayer(new GameObject("Player"));
            m_player = LogicMain.PlayerEntity;
            // Subscribed before the first frame, so m_events holds every skill event of the test
            // in order.
            m_player.Skills.OnSkillEvent += _event => m_events.Add(_event.EventType);
            LogicMain.UpdateFrame(0f);
        }

        public void Dispose()
        {
            EntityManager.Instance.UnregisterEntities();
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
            Directory.Delete(m_databaseDir, true);
        }

        [Fact]
        public void ACarriedSkillIsUsedThroughItsRuleUntilItsEffectsAreOver()
        {
            m_player.Skills.AddSkill(Intimidation);
            // Rank 2 comes from the Rank element of the database entry above.
            Assert.Equal(2, m_player.Skills.GetSkillRank(Intimidation));

            Assert.True(m_player.Skills.Trigger(Intimidation, null));
            Assert.Equal(ESkillState.Active, m_player.Skills.GetState(Intimidation));
            // A trigger raises Triggered and then ActivityStart, in that order.
            Assert.Equal(new[] { ESkillEventType.Triggered, ESkillEventType.ActivityStart }, m_events);

            // the intimidation rule applies no lasting effect: the next frame the skill is idle again, and can be used again
            PlayerLoop.RunFrame(LogicMain.TurnDuration);
            // Both loops advance by one turn, PlayerLoop first and LogicMain second.
            LogicMain.UpdateFrame(LogicMain.TurnDuration);
            Assert.Equal(ESkillState.Idle, m_player.Skills.GetState(Intimidation));
            Assert.Equal(ESkillEventType.ActivityEnd, m_events[m_events.Count - 1]);
            Assert.True(m_player.Skills.CanTrigger(Intimidation, null));
        }

        [Fact]
        public void TheLogicInterfaceTellsTheSkillsOwnCoolDown()
        {
            var logic = new Assets.Scripts.Mission.Logic.Components.LogicInterface();
            m_player.Skills.AddSkill(Intimidation);
            // used a turn into the mission, its activity ends at the next turn
            PlayerLoop.RunFrame(LogicMain.TurnDuration);
            LogicMain.UpdateFrame(LogicMain.TurnDuration);
            Assert.True(m_player.Skills.Trigger(Intimidation, null));
            PlayerLoop.RunFrame(LogicMain.TurnDuration);
            LogicMain.UpdateFrame(LogicMain.TurnDuration);
            // The interface gets one frame update before its values are read.
            logic.DoFrameUpdate(0f);

            Assets.Scripts.Mission.Logic.Components.ISkillComponent skill = m_player.Skills.GetSkill(Intimidation);
            // Compared with what the skill itself reports rather than fixed numbers, so the test
            // holds for any cooldown length.
            Assert.Equal(skill.CoolDownEnd, logic.GetCoolDownEnd(Intimidation));
            Assert.Equal(skill.InCooldown, logic.GetIsCoolingDown(Intimidation));
        }

        [Fact]
        public void ASkillNotCarriedWithoutARuleOrInUseIsRefused()
        {
            Enum<SkillTypes> camouflage = new Enum<SkillTypes>(SkillTypes.Camouflage);
            // Not carried yet, so it is refused.
            Assert.False(m_player.Skills.Trigger(Intimidation, null));

            m_player.Skills.AddSkill(camouflage);
            // The database defines no camouflage skill, so no rule is named for it, and it is
            // refused even though it is carried.
            Assert.False(m_player.Skills.Trigger(camouflage, null));

            m_player.Skills.AddSkill(Intimidation);
            Assert.True(m_player.Skills.Trigger(Intimidation, null));
            // A second trigger while active is refused and raises no event: the list still holds
            // only the first pair.
            Assert.False(m_player.Skills.Trigger(Intimidation, null));
            Assert.Equal(new[] { ESkillEventType.Triggered, ESkillEventType.ActivityStart }, m_events);
        }

        [Fact]
        public void ARemovedSkillAddedAgainIsCarriedAndUsedAgain()
        {
            m_player.Skills.AddSkill(Intimidation);
            m_player.Skills.RemoveSkill(Intimidation);
            // Has turns false right after removal.
            Assert.False(m_player.Skills.Has(Intimidation));

            m_player.Skills.AddSkill(Intimidation);
            Assert.True(m_player.Skills.Has(Intimidation));
            // After removal and a second add, the skill triggers as a fresh one would.
            Assert.True(m_player.Skills.Trigger(Intimidation, null));
        }
    }
}
