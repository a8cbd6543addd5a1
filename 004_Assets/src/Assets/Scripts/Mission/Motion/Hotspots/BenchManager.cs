/*
 * Handles the level's bench hideouts. It creates a Bench entity for each BenchComponent under the
 * "Benches" node, registers the node's tapped meshes, and ends the player's stay on a bench after
 * a kill from it. When a seat changes and there are at least two players, a civilian NPC may spawn
 * next to the seat. Its type comes from the civilian types already in the level. It is placed at a
 * random point around the sit spot, set to sit idle and knocked out, and mapped to the seat until
 * it leaves.
 */
using System.Linq;
using Assets.Scripts.Mission.Definitions;
using static Assets.Scripts.Mission.Definitions.NpcData;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using SolraDor.Utils;
using UnityEngine;
using Logger = SolraDor.Utils.Logger;
using Object = UnityEngine.Object;
using Random = System.Random;
using SolraDor;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class BenchManager : HideoutManager<Bench>
    {
        public BenchManager()
            : base("Benches")
        {
        }

        /// <summary>
        /// A kill from the hideout: the player leaves the bench afterwards.
        /// </summary>
        protected override bool OnKill(EntityId _id)
        {
            // The flag is set before the check, so even a refused kill leaves it true;
            // OnHideoutExited then clears the current bench and resets the flag.
            LeaveHideoutAfterKill = true;
            return HasCurrentHideout && _id.IsValid();
        }

        protected override bool IsIdlingInHideout()
        {
            return HasCurrentHideout;
        }

        /// <summary>
        /// Maps each NPC spawned next to a bench to its seat; the entry is dropped when that seat
        /// reports the NPC left.
        /// </summary>
        private BBDictionary<EntityId,Bench.Seat> m_EntitiesOnBenches; 
        /// <summary>
        /// Rebuilt on every spawn, so it reflects only the civilians present at that moment.
        /// </summary>
        private BBList<NpcData.NpcDefinition> m_npcTypes; 

        protected override void CreateObject(GameObject _go)
        {
            // All three collections are created anew here, not extended, so a second call drops
            // earlier benches and seat mappings.
            m_npcTypes = new BBList<NpcData.NpcDefinition>();
            m_EntitiesOnBenches = new BBDictionary<EntityId, Bench.Seat>();

            var benchComponents = _go.GetComponentsInChildren<BenchComponent>();

            m_Objects = new BBList<Bench>(benchComponents.Length);
            foreach (var component in benchComponents)
            {
                IEntity entity;
                bool result = MissionLogic.Instance.EntityRoot.CreateGameObject(component, out entity, false);
                if (result)
                {
                    Bench bench = entity as Bench;
                    if (bench != null)
                    {
                        // Every bench reports its seat changes here, both arrivals and departures,
                        // which SpawnRandomNpcOnSeat tells apart.
                        bench.SpotsChanged += SpawnRandomNpcOnSeat;
                        m_Objects.Add(bench);
                    }
                }
            }

            var htmList = _go.GetComponentsInChildren<TappedMesh>();
            foreach (var htm in htmList)
            {
                ProcessHtm(htm);
            }
        }

        private void SpawnRandomNpcOnSeat(Bench.Seat _seat)
        {
            const int c_npcSpawnDistanceMin = 4;
            const int c_npcSpawnDistanceMax = 8;

            Log.Assert(_seat != null, "Seat in Bench is null");

            // Departure case: the seat has lost its spot entity but still names an occupant, whose
            // mapping is dropped before returning.
            if (_seat.SpotEntity == EntityId.InvalidId && _seat.OccupiedBy != EntityId.InvalidId)
            {
                // Entity left Bench
                m_EntitiesOnBenches.Remove(_seat.OccupiedBy);
                return;
            }

            // Spawning needs a free seat that has a spot entity and at least two players; any
            // other combination returns without change.
            if (_seat.OccupiedBy != EntityId.InvalidId || _seat.SpotEntity == EntityId.InvalidId || LevelDesignEntities.Players.Count < 2)
                // Add in 2Player-Coop
                return;

            CollectExistingNpcTypes();

            NpcData.NpcDefinition selectedNpcType;

            if (m_npcTypes.Count == 0)
            {
                // if for some reason no proper npc types are in map pick any from definition
                selectedNpcType = GlobalDefinitions.Npcs.Where(n => !string.IsNullOrEmpty(n.Name)).RandomOrDefault();
            }
            else
            {
                // get unprocessed list npcs
                selectedNpcType = m_npcTypes.RandomOrDefault();
            }
            // RandomOrDefault can still yield null, for example when no global definition has a
            // name, and then nothing is spawned.
            if (selectedNpcType != null)
            {
                var npcEntityData = selectedNpcType.CloneForInstance();
                var npcEntity = LevelDesignEntities.CreateLivingEntity(npcEntityData) as EnemyCharacter;
                IEntity spotEntity;
                if (MissionLogic.Instance.EntityRoot.FindEntity(_seat.SpotEntity, out spotEntity))
                {
                    var escComponent = (spotEntity as Bench).SpotComponent;
                    // The angle and distance pick a point on a ring around the sit spot, between 4
                    // and 8 units out, turned into the bench's frame by its rotation.
                    var spawnAngle = MissionLogic.Instance.Random.Next(0, 360);
                    var spawnAngleCos = MathHelper.DegCos(spawnAngle);
                    var spawnAngleSin = MathHelper.DegSin(spawnAngle);
                    var distance = MissionLogic.Instance.Random.Next(c_npcSpawnDistanceMin, c_npcSpawnDistanceMax);

                    Vector3 sitSpot = escComponent.SitSpot + escComponent.transform.rotation * new Vector3(spawnAngleCos * distance, 0f, spawnAngleSin * distance);

                    // The NPC is turned to face from its spot toward the bench component's
                    // position.
                    npcEntity.Place(sitSpot,
                        (escComponent.transform.position - sitSpot).normalized
                        );
                    // The mapping is made whether or not the NPC turns out valid below.
                    m_EntitiesOnBenches.Add(npcEntity.Id, _seat);

                    if (npcEntity.IsInvalid() == false)
                    {
                        // A valid NPC is queued for situation and perception processing, then
                        // given the sitting-on-bench idle.
                        MissionLogic.Instance.AI.SituationUpdater.DemandProcessing(npcEntity);
                        MissionLogic.Instance.AI.PerceptionCollector.DemandProcessing(npcEntity);
                        npcEntity.EventManager.QueueEvent(EventType.EventType_SetIdleIdentifier.Create(npcEntity.Id, IdleIdentifier.SitBench));

                        // HACK - bench spawned npc are always knocked out
                        var stateMachine = npcEntity.GetStateMachine<EnemyCharacter.EnemyReactionStateMachine>(EnemyCharacter.EnemyReactionStateMachine.Tag);
                        if (stateMachine != null)
                        {
                            stateMachine.ForceState(EnemyCharacter.EnemyReactionState.KnockedOut);
                        }
                    }

                    if (npcEntity.CharacterType.HPTag != null)
                        npcEntity.StoreComponent.AddItemByTag(npcEntity.CharacterType.HPTag.HPTag);
                }
            }
        }

        /// <summary>
        /// Duplicates are detected by definition name. Civilians of types A, A and B give the list
        /// [A, B], so each type is equally likely to be drawn, however many of it stand in the
        /// level.
        /// </summary>
        private void CollectExistingNpcTypes()
        {
            // collect npcs in this section already - no duplicates
            m_npcTypes.Clear();
            // search npcs

            var enemyList = MissionLogic.Instance.EntityRoot.Entities;
            foreach (var entityId in enemyList)
            {
                var enemy = MissionLogic.Instance.EntityRoot.GetEntity(entityId) as EnemyCharacter;
                if (enemy != null)
                {
                    // for now only civilian spawning on benches is supported
                    if (enemy.Faction != EnemyFaction.Civilian)
                        continue;

                    // ignore personalized opponents all those actors are "unique"
                    if (!enemy.IsPersonalized())
                    {
                        if (m_npcTypes.All(d => d.Name != enemy.Definition.Name))
                        {
                            m_npcTypes.Add(enemy.Definition);
                        }
                    }
                }
            }
        }

        public enum ELeaveReason
        {
            KillFromBench,
            StandUpFromBench,
            None
        }
    }
}
