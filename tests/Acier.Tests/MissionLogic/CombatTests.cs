/*
 * Starts a mission with a player whose weapon does 40 damage and one enemy at 100 health. It
 * applies attacks, hits and knockdowns through CombatHelper and EffectsHelper and checks the
 * enemy's health and states. A last test checks the weapon that a WeaponHandler takes from an item
 * definition. PlayerLoop has RethrowExceptions set during each test, and Dispose unloads the
 * mission and restores the loop.
 */
using System;
using AcierProtocol;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Entities;
using EffectsHelper = Assets.Scripts.Mission.Logic.RuleSystem.Effects.EffectsHelper;
using Assets.Scripts.Mission.Logic.StateMachines;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The player's attacks on an enemy: the weapon damage lowers the enemy's health, at 0 the enemy dies; a hit
    /// alarms the enemy, a knockdown knocks it down.
    /// </summary>
    public sealed class CombatTests : IDisposable
    {
        readonly PlayerCharacter m_player;
        readonly EnemyCharacter m_enemy;

        public CombatTests()
        {
            PlayerLoop.Reset();
            PlayerLoop.RethrowExceptions = true;
            // Load, loaded and player setup run in this order before the enemy is created.
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
            LogicMain.InitPlayer(new GameObject("Player"));
            m_player = LogicMain.PlayerEntity;
            m_player.WeaponDamage = 40f;
            // The enemy is created from an NPC definition of the enemy category and cast to
            // EnemyCharacter.
            m_enemy = (EnemyCharacter)LevelDesignEntities.CreateLivingEntity(new NpcData.NpcDefinition { Category = ENpcCategory.Enemy_ENpcCategory });
            m_enemy.Health = 100f;
            LogicMain.UpdateFrame(0f);
        }

        public void Dispose()
        {
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        void Attack()
        {
            CombatHelper.ApplyWeaponDamage(m_player, m_enemy, EApplyDamageFlags.None);
        }

        [Fact]
        public void ThePlayersAttackLowersTheEnemysHealthAndEnoughAttacksKillIt()
        {
            int deaths = 0;
            m_enemy.CharacterDied += _entity => deaths++;

            Attack();
            // 100 - 40 = 60 after one attack.
            Assert.Equal(60f, m_enemy.Health);
            Assert.False(m_enemy.IsDead);

            Attack();
            Attack();

            // The third attack would take 20 to -20, yet health ends at 0, and CharacterDied fires
            // exactly once.
            Assert.Equal(0f, m_enemy.Health);
            Assert.True(m_enemy.IsDead);
            Assert.Equal(EStateType.Character_Dead, m_enemy.State);
            Assert.Equal(1, deaths);
        }

        [Fact]
        public void AnImmortalEnemyIsHurtButDoesNotDie()
        {
            m_enemy.StateMachine.ChangeState(EStateType.Character_Immortal);

            Attack();
            Attack();
            Attack();

            // In the immortal state the attacks take health from 100 to 60 to 20 and then stop at
            // 1 instead of going lower.
            Assert.Equal(1f, m_enemy.Health);
            Assert.False(m_enemy.IsDead);
        }

        [Fact]
        public void AHitAlarmsTheEnemyAndAKnockdownKnocksItDown()
        {
            EffectsHelper.CharacterHit(m_player, m_enemy);
            Assert.Equal(EStateType.CharacterAwareness_Alarmed, m_enemy.Awareness.CurrentStateType);

            EffectsHelper.CharacterKnockdown(m_player, m_enemy, 3);
            // The knockdown shows in the condition state machine, separate from the awareness
            // machine that the hit changed.
            Assert.Equal(EStateType.CharacterCondition_Knockdowned, m_enemy.EnemyCharacterStateMachines.CharacterCondition.CurrentStateType);
        }

        [Fact]
        public void AWeaponHandlerTakesTheWeaponOfTheItem()
        {
            WeaponHandler handler = new GameObject("Weapon").AddComponent<WeaponHandler>();
            WeaponHandler.WeaponDesc current = null;
            handler.OnCurrentWeaponChanged += _desc => current = _desc;

            // A one-handed sword item yields the Swords category and animator index 2, as asserted
            // below.
            handler.Initialize(new global::Database.ItemDef(null) { WeaponType = global::Database.ItemDef.EWeaponTypes.OneHandedSword });

            Assert.Equal(EWeaponCategory.Swords, current.Category);
            Assert.Equal(2, handler.GetComponent<AnimatorDataController>().m_defAnimatorIndex);
        }
    }
}
