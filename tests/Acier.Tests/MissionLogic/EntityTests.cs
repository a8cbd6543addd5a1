/*
 * Checks how the mission logic creates entities and finds them again by id. The constructor puts
 * LogicMain into a loaded mission, and each test spawns NPCs from a bare definition whose Category
 * alone picks the entity class. Ids are then resolved through LogicMain.GetEntity, including an id
 * whose slot has been reused.
 */
using System;
using AcierProtocol;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The level's living entities: made from their definition by the spawn, registered by the entity manager under an id.
    /// </summary>
    public sealed class EntityTests : IDisposable
    {
        public EntityTests()
        {
            PlayerLoop.Reset();
            // Lets an exception thrown during a frame reach the test.
            PlayerLoop.RethrowExceptions = true;
            LogicMain.OnMissionLoad(EMissionType.Mission_EMissionType);
            LogicMain.OnMissionLoaded();
        }

        public void Dispose()
        {
            LogicMain.OnMissionUnloaded();
            PlayerLoop.RethrowExceptions = false;
            PlayerLoop.Reset();
        }

        static IEntity Spawn(ENpcCategory _category)
        {
            // Only Category is set on the definition, so it alone decides between EnemyCharacter
            // and AwareInteractionCharacter.
            return LevelDesignEntities.CreateLivingEntity(new NpcData.NpcDefinition { Category = _category });
        }

        [Fact]
        public void InitPlayerRegistersThePlayerUnderItsId()
        {
            LogicMain.InitPlayer(new GameObject("Player"));

            Assert.Same(LogicMain.PlayerEntity, LogicMain.GetEntity(LogicMain.PlayerEntity.Id));
        }

        [Fact]
        public void ASpawnedNpcIsAnEnemyOrAnAwareCharacterByItsCategoryAndIsFoundByItsId()
        {
            IEntity enemy = Spawn(ENpcCategory.Enemy_ENpcCategory);
            IEntity crowd = Spawn(ENpcCategory.Crowd_ENpcCategory);

            Assert.IsType<EnemyCharacter>(enemy);
            Assert.IsType<AwareInteractionCharacter>(crowd);
            Assert.NotEqual(enemy.Id, crowd.Id);
            Assert.Same(enemy, LogicMain.GetEntity(enemy.Id));
            Assert.Same(crowd, crowd.Id.GetEntity());
        }

        [Fact]
        public void TheIdOfAnUnregisteredEntityDoesNotFindTheEntityThatReusesItsSlot()
        {
            Entity first = (Entity)Spawn(ENpcCategory.Enemy_ENpcCategory);
            // A frame runs on each side of the unregistering, and the freed slot is reused by the
            // next spawn.
            LogicMain.UpdateFrame(0f);
            EntityManager.Instance.UnregisterEntity(first);
            LogicMain.UpdateFrame(0f);

            IEntity second = Spawn(ENpcCategory.Enemy_ENpcCategory);

            // Both entities share a slot, yet the old id must resolve to null rather than to the
            // second entity. An id therefore carries more than its slot index.
            Assert.Equal(first.Id.Slot, second.Id.Slot);
            Assert.Null(LogicMain.GetEntity(first.Id));
            Assert.Same(second, LogicMain.GetEntity(second.Id));
        }
    }
}
