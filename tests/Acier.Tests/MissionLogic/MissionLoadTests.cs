/*
 * Loads the shipped santacroce_0001 mission the way the debug menu does: it builds a GameDB over
 * the test resources, calls MissionManager.PrepareMissionLoad, then calls SceneLoader.PrepareScene
 * with the XML and runs ten frames. The first test checks that every spawn node got a registered
 * entity with the expected class, position and scale. It then checks that moving the player
 * fulfils the identify objective, which activates the kill objective. The second test loads twice
 * and checks that the first load's entities are gone from EntityManager while the player's entity
 * stays.
 */
using System;
using System.IO;
using System.Linq;
using Acier.Tests.Ui;
using AssetBundleData;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Database;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The shipped mission loaded as the debug menu's Load Mission From Xml does: its spawn nodes become entities.
    /// </summary>
    public sealed class MissionLoadTests : IDisposable
    {
        public MissionLoadTests()
        {
            PlayerLoop.Reset();
        }

        public void Dispose()
        {
            // the mission unloads with the mission manager, before the player loop drops the scene's objects
            MissionManager.Shutdown();
            PlayerLoop.Reset();
        }

        /// <summary>
        /// Loads the shipped mission as DebugMenuMission.SwitchScene does, then runs some frames; gives the mission root.
        /// </summary>
        static GameObject LoadSantaCroce()
        {
            // The new GameDB is not kept in a variable. The test later reaches it through
            // GameDB.Instance.
            new GameDB(Path.Combine(UiHost.ResourcesPath, "Database") + Path.DirectorySeparatorChar, AssetBundleInfo.EQuality.High);
            string xml = File.ReadAllText(Path.Combine(UiHost.ResourcesPath, "Missions", "santacroce_0001.xml"));
            // The manager is prepared before the scene. The spawning itself happens during the
            // frames that follow.
            MissionManager.Instance.PrepareMissionLoad(false);
            SceneLoader.Instance.PrepareScene(xml, false);
            for (int i = 0; i < 10; ++i)
            {
                PlayerLoop.RunFrame();
            }
            return SceneLoader.Instance.Root;
        }

        [Fact]
        public void LoadingSantaCroceSpawnsItsNpcsAndObjects()
        {
            GameObject root = LoadSantaCroce();
            // A definition looked up by GameID confirms that the database holds the NPC
            // definitions before the spawns are checked.
            Assert.NotNull(GameDB.Instance.GetDef<NpcData.NpcDefinition>(new GameID("a1e0c6d2-0b3f-4c52-8f6e-4d7a9b2c1e01")));

            Assert.NotNull(root);
            MissionNpcSpawn[] npcSpawns = root.GetComponentsInChildren<MissionNpcSpawn>(true);
            // The shipped mission has five NPC spawn nodes. Each must hold an entity with a
            // GameObject, registered in EntityManager under the spawn's EntityID.
            Assert.Equal(5, npcSpawns.Length);
            foreach (MissionNpcSpawn spawn in npcSpawns)
            {
                Assert.NotNull(spawn.GameEntity);
                Assert.Same(spawn.GameEntity, EntityManager.Instance.GetEntity(spawn.EntityID));
                Assert.NotNull(spawn.GameEntity.GameObject);
            }
            MissionNpcSpawn salviati = npcSpawns.Single(_spawn => _spawn.name == "Target_Salviati");
            // The target is an AwareInteractionCharacter while Guard_01 is an EnemyCharacter, so
            // the class follows each NPC's definition.
            Assert.IsType<AwareInteractionCharacter>(salviati.GameEntity);
            Assert.Equal(new Vector3(48.0f, 2.5f, 12.0f), salviati.GameEntity.Position);
            Assert.IsType<EnemyCharacter>(npcSpawns.Single(_spawn => _spawn.name == "Guard_01").GameEntity);
            Assert.Equal("Vieri Salviati", NpcData.Instance.GetDefinition(new GameID("a1e0c6d2-0b3f-4c52-8f6e-4d7a9b2c1e01")).Name);

            MissionSpawnObject chest = root.GetComponentInChildren<MissionSpawnObject>(true);
            Assert.NotNull(chest);
            Assert.IsType<InteractableMissionObject>(chest.GameEntity);
            Assert.Equal("Ledger Chest", chest.GameEntity.Name);
            MissionSpawnStaticObject hayCart = root.GetComponentInChildren<MissionSpawnStaticObject>(true);
            Assert.NotNull(hayCart.GameEntity);
            // The static object keeps the non-uniform scale and the position given in the
            // mission's data.
            Assert.Equal(new Vector3(1.0f, 1.2f, 1.0f), hayCart.GameEntity.GameObject.transform.localScale);
            Assert.Equal(new Vector3(26.0f, 0.0f, -12.0f), hayCart.GameEntity.Position);
            Assert.Same(chest.GameEntity, EntityManager.Instance.GetEntity(chest.EntityID));
            Assert.Same(hayCart.GameEntity, EntityManager.Instance.GetEntity(hayCart.EntityID));
            // The player entity is registered in the same manager as the spawned entities.
            Assert.Same(LogicMain.PlayerEntity, EntityManager.Instance.GetEntity(LogicMain.PlayerEntity.Id));

            // the objectives find their targets' entities: the informant to identify, then the usurer to kill
            ObjectiveIdentify identify = root.GetComponentInChildren<ObjectiveIdentify>(true);
            ObjectiveKill kill = root.GetComponentInChildren<ObjectiveKill>(true);
            Assert.True(identify.IsActive);
            Assert.False(kill.IsActive);
            identify.UpdateDescription();
            // Descriptions change only when UpdateDescription is called, so it is called before
            // each read.
            Assert.Equal("Find the informant of Informant", identify.Description);

            // Moving the player to (30, 0, 5.5), the same point SantaCroce.PlayThrough uses,
            // fulfils the identify objective within ten frames and activates the kill objective.
            LogicMain.Player.transform.position = new Vector3(30.0f, 0.0f, 5.5f);
            for (int i = 0; i < 10; ++i)
            {
                PlayerLoop.RunFrame();
            }
            Assert.Equal(global::Mission.EObjectiveResult.Fulfilled, identify.Result);
            Assert.True(kill.IsActive);
            kill.UpdateDescription();
            Assert.Equal("Assassinate Vieri Salviati", kill.Description);
        }

        [Fact]
        public void ReloadingTheMissionReplacesItsEntities()
        {
            GameObject first = LoadSantaCroce();
            GameEntity firstSalviati = first.GetComponentsInChildren<MissionNpcSpawn>(true).Single(_spawn => _spawn.name == "Target_Salviati").GameEntity;
            // The entity count after the first load. A reload must not exceed it, which shows that
            // the first load's entities were replaced rather than added to.
            int count = EntityManager.Instance.Entities.Count;

            GameObject second = LoadSantaCroce();
            GameEntity salviati = second.GetComponentsInChildren<MissionNpcSpawn>(true).Single(_spawn => _spawn.name == "Target_Salviati").GameEntity;
            // The same spawn name now yields a new entity, and the old one is no longer among the
            // manager's entities.
            Assert.NotSame(firstSalviati, salviati);
            Assert.Same(salviati, EntityManager.Instance.GetEntity(salviati.Id));
            Assert.DoesNotContain(firstSalviati, EntityManager.Instance.Entities);
            Assert.True(EntityManager.Instance.Entities.Count <= count);
            Assert.Same(LogicMain.PlayerEntity, EntityManager.Instance.GetEntity(LogicMain.PlayerEntity.Id));
        }
    }
}
