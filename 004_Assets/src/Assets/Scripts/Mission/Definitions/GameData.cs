/*
 * Holds the game-wide tuning definition, loaded from database entries tagged GameDefinition. After
 * its base stats, GameDefinition reads a fixed set of float values and one float array under named
 * keys, and exposes each of them through a getter. IGameDefinition lists most of those getters for
 * readers. The definition reports EType.None as its entity type. MoveToPlayerDefinition looks up
 * the client game definition here and passes it as deserialization context.
 */
using System;
using SharedBaseLib.Serialization;
using Database;
using Assets.Scripts.Mission.Logic.Stats;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;

namespace Assets.Scripts.Mission.Definitions
{
    public partial class GameData : SolraDor.Utils.Singleton<GameData>
    {
        private GameData.GameDefinition m_GameDefinition;

        public GameData()
        {
        }

        private void SetGameDefinition(GameData.GameDefinition _definition)
        {
        }

        [Database("GameDefinition")]
        public partial class GameDefinition : EntityData.EntityDefinition, Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, GameData.IGameDefinition, IReadonlyStatValueCollection
        {
            /// <summary>
            /// Reported through Data.IDefinition as the definition's own class.
            /// </summary>
            public override Type InstanceType
            {
                get { return typeof(GameDefinition); }
            }

            /// <summary>
            /// The game-wide definition is not a kind of entity, so it reports EType.None.
            /// </summary>
            public override EType EntityType
            {
                get { return EType.None; }
            }

            /// <summary>
            /// Read from the key Notoriety_ContinuousIncrease, which is the last key Serialize
            /// handles.
            /// </summary>
            private float[] m_NotoritiesContinuous;
            private float m_MaxWaitAfterStareDuration;
            private float m_MaxPushDelay;
            private float m_MaxNotorietyDecreaseDelay;
            private float m_CrowdFleeDistance;
            private float m_CrowdFleeDefaultExtensionTime;
            private float m_CrowdFleeAfterStrikingAssasinationExtensionTime;
            private float m_CrowdFleeFromBombExplosionMinTime;
            private float m_EnemyFleeFromCombatDistance;
            private float m_EnemyFleeFromCombatDuration;
            private float m_EnemyFleeFromCombatViralDistance;
            private float m_EnemyFleeFromCombatViralDuration;
            private float m_EnemyWalkFromCombatDuration;
            private float m_CharacterDetectionSearchingAngleOverride;
            private float m_BowArrowSpeed;
            private float m_NpcFleeFromCaptureMinTime;
            private float m_EnemyChaseSpeedFactor;
            private float m_EnemySearchSweepAngle;

            /// <summary>
            /// The base fields and stats come first, then each tuning value under its key. Several
            /// keys do not match the property names.
            /// Character_WaitAfterSuspiciousStareIfTriangleActif_Duration fills
            /// MaxWaitAfterStareDuration, Character_PushWhileRunning_Delay fills MaxPushDelay,
            /// Detection_SuspiciousDecreaseWhileSearching_AngleOverride fills
            /// CharacterDetectionSearchingAngleOverride, and Weapon_Bow_Arrow_Speed fills
            /// BowArrowSpeed. A key renamed here no longer matches values saved under the old name.
            /// </summary>
            public override void Serialize(DataSerializerBase _s)
            {
                base.Serialize(_s as DataSerializerBase);
                _s.Use("Character_WaitAfterSuspiciousStareIfTriangleActif_Duration", ref this.m_MaxWaitAfterStareDuration);
                _s.Use("Character_PushWhileRunning_Delay", ref this.m_MaxPushDelay);
                _s.Use("Notoriety_MaxNotorietyDecreaseDelay", ref this.m_MaxNotorietyDecreaseDelay);
                _s.Use("Flee_CrowdFleeDistance", ref this.m_CrowdFleeDistance);
                _s.Use("Flee_CrowdFleeDefaultExtensionTime", ref this.m_CrowdFleeDefaultExtensionTime);
                _s.Use("Flee_CrowdFleeAfterStrikingAssasinationExtensionTime", ref this.m_CrowdFleeAfterStrikingAssasinationExtensionTime);
                _s.Use("Flee_CrowdFleeFromBombExplosionMinTime", ref this.m_CrowdFleeFromBombExplosionMinTime);
                _s.Use("Flee_EnemyFleeFromCombatDistance", ref this.m_EnemyFleeFromCombatDistance);
                _s.Use("Flee_EnemyFleeFromCombatDuration", ref this.m_EnemyFleeFromCombatDuration);
                _s.Use("Flee_EnemyFleeFromCombatViralDistance", ref this.m_EnemyFleeFromCombatViralDistance);
                _s.Use("Flee_EnemyFleeFromCombatViralDuration", ref this.m_EnemyFleeFromCombatViralDuration);
                _s.Use("Flee_EnemyWalkFromCombatDuration", ref this.m_EnemyWalkFromCombatDuration);
                _s.Use("Detection_SuspiciousDecreaseWhileSearching_AngleOverride", ref this.m_CharacterDetectionSearchingAngleOverride);
                _s.Use("Weapon_Bow_Arrow_Speed", ref this.m_BowArrowSpeed);
                _s.Use("Flee_NpcFleeFromCaptureMinTime", ref this.m_NpcFleeFromCaptureMinTime);
                _s.Use("Enemy_ChaseSpeedFactor", ref this.m_EnemyChaseSpeedFactor);
                _s.Use("Enemy_SearchSweepAngle", ref this.m_EnemySearchSweepAngle);
                _s.Use("Notoriety_ContinuousIncrease", ref this.m_NotoritiesContinuous);
            }

            /// <summary>
            /// The array itself is returned, so a caller who changes an element changes it for
            /// every reader.
            /// </summary>
            public float[] NotoritiesContinuous
            {
                get
                {
                    return this.m_NotoritiesContinuous;
                }
                private set
                {
                    this.m_NotoritiesContinuous = value;
                }
            }

            /// <summary>
            /// Filled from Character_WaitAfterSuspiciousStareIfTriangleActif_Duration. Serialize
            /// writes the field directly, not through this private setter.
            /// </summary>
            public float MaxWaitAfterStareDuration
            {
                get
                {
                    return this.m_MaxWaitAfterStareDuration;
                }
                private set
                {
                    this.m_MaxWaitAfterStareDuration = value;
                }
            }

            /// <summary>
            /// Filled from Character_PushWhileRunning_Delay.
            /// </summary>
            public float MaxPushDelay
            {
                get
                {
                    return this.m_MaxPushDelay;
                }
                private set
                {
                    this.m_MaxPushDelay = value;
                }
            }

            /// <summary>
            /// Filled from Notoriety_MaxNotorietyDecreaseDelay.
            /// </summary>
            public float MaxNotorietyDecreaseDelay
            {
                get
                {
                    return this.m_MaxNotorietyDecreaseDelay;
                }
                private set
                {
                    this.m_MaxNotorietyDecreaseDelay = value;
                }
            }

            /// <summary>
            /// Filled from Flee_CrowdFleeDistance.
            /// </summary>
            public float CrowdFleeDistance
            {
                get
                {
                    return this.m_CrowdFleeDistance;
                }
                private set
                {
                    this.m_CrowdFleeDistance = value;
                }
            }

            /// <summary>
            /// Filled from Flee_CrowdFleeDefaultExtensionTime.
            /// </summary>
            public float CrowdFleeDefaultExtensionTime
            {
                get
                {
                    return this.m_CrowdFleeDefaultExtensionTime;
                }
                private set
                {
                    this.m_CrowdFleeDefaultExtensionTime = value;
                }
            }

            /// <summary>
            /// Filled from Flee_CrowdFleeAfterStrikingAssasinationExtensionTime; the key carries
            /// the same spelling as the property.
            /// </summary>
            public float CrowdFleeAfterStrikingAssasinationExtensionTime
            {
                get
                {
                    return this.m_CrowdFleeAfterStrikingAssasinationExtensionTime;
                }
                private set
                {
                    this.m_CrowdFleeAfterStrikingAssasinationExtensionTime = value;
                }
            }

            /// <summary>
            /// Filled from Flee_CrowdFleeFromBombExplosionMinTime.
            /// </summary>
            public float CrowdFleeFromBombExplosionMinTime
            {
                get
                {
                    return this.m_CrowdFleeFromBombExplosionMinTime;
                }
                private set
                {
                    this.m_CrowdFleeFromBombExplosionMinTime = value;
                }
            }

            /// <summary>
            /// Filled from Flee_EnemyFleeFromCombatDistance. This is the only tuning value with a
            /// public setter, so a write here changes it for every reader of this definition.
            /// </summary>
            public float EnemyFleeFromCombatDistance
            {
                get
                {
                    return this.m_EnemyFleeFromCombatDistance;
                }
                set
                {
                    this.m_EnemyFleeFromCombatDistance = value;
                }
            }

            /// <summary>
            /// Filled from Flee_EnemyFleeFromCombatDuration.
            /// </summary>
            public float EnemyFleeFromCombatDuration
            {
                get
                {
                    return this.m_EnemyFleeFromCombatDuration;
                }
                private set
                {
                    this.m_EnemyFleeFromCombatDuration = value;
                }
            }

            /// <summary>
            /// Filled from Flee_EnemyFleeFromCombatViralDistance.
            /// </summary>
            public float EnemyFleeFromCombatViralDistance
            {
                get
                {
                    return this.m_EnemyFleeFromCombatViralDistance;
                }
                private set
                {
                    this.m_EnemyFleeFromCombatViralDistance = value;
                }
            }

            /// <summary>
            /// Filled from Flee_EnemyFleeFromCombatViralDuration.
            /// </summary>
            public float EnemyFleeFromCombatViralDuration
            {
                get
                {
                    return this.m_EnemyFleeFromCombatViralDuration;
                }
                private set
                {
                    this.m_EnemyFleeFromCombatViralDuration = value;
                }
            }

            /// <summary>
            /// Filled from Flee_EnemyWalkFromCombatDuration.
            /// </summary>
            public float EnemyWalkFromCombatDuration
            {
                get
                {
                    return this.m_EnemyWalkFromCombatDuration;
                }
                private set
                {
                    this.m_EnemyWalkFromCombatDuration = value;
                }
            }

            /// <summary>
            /// Filled from Detection_SuspiciousDecreaseWhileSearching_AngleOverride.
            /// IGameDefinition does not list it, so only code holding the concrete class can read
            /// it.
            /// </summary>
            public float CharacterDetectionSearchingAngleOverride
            {
                get
                {
                    return this.m_CharacterDetectionSearchingAngleOverride;
                }
                private set
                {
                    this.m_CharacterDetectionSearchingAngleOverride = value;
                }
            }

            /// <summary>
            /// Filled from Weapon_Bow_Arrow_Speed.
            /// </summary>
            public float BowArrowSpeed
            {
                get
                {
                    return this.m_BowArrowSpeed;
                }
                private set
                {
                    this.m_BowArrowSpeed = value;
                }
            }

            /// <summary>
            /// Filled from Flee_NpcFleeFromCaptureMinTime.
            /// </summary>
            public float NpcFleeFromCaptureMinTime
            {
                get
                {
                    return this.m_NpcFleeFromCaptureMinTime;
                }
                private set
                {
                    this.m_NpcFleeFromCaptureMinTime = value;
                }
            }

            /// <summary>
            /// Filled from Enemy_ChaseSpeedFactor.
            /// </summary>
            public float EnemyChaseSpeedFactor
            {
                get
                {
                    return this.m_EnemyChaseSpeedFactor;
                }
                private set
                {
                    this.m_EnemyChaseSpeedFactor = value;
                }
            }

            /// <summary>
            /// Filled from Enemy_SearchSweepAngle.
            /// </summary>
            public float EnemySearchSweepAngle
            {
                get
                {
                    return this.m_EnemySearchSweepAngle;
                }
                private set
                {
                    this.m_EnemySearchSweepAngle = value;
                }
            }
        }

        /// <summary>
        /// Read-only contract for the tuning values. It leaves out
        /// CharacterDetectionSearchingAngleOverride and offers no setter for
        /// EnemyFleeFromCombatDistance.
        /// </summary>
        public interface IGameDefinition : Data.IDefinition, DataWithStats.IDefinitionWithStats, EntityData.IEntityDefinition, IReadonlyStatValueCollection
        {
            float[] NotoritiesContinuous { get; }

            float MaxWaitAfterStareDuration { get; }

            float MaxPushDelay { get; }

            float MaxNotorietyDecreaseDelay { get; }

            float CrowdFleeDistance { get; }

            float CrowdFleeDefaultExtensionTime { get; }

            float CrowdFleeAfterStrikingAssasinationExtensionTime { get; }

            float CrowdFleeFromBombExplosionMinTime { get; }

            float EnemyFleeFromCombatDistance { get; }

            float EnemyFleeFromCombatDuration { get; }

            float EnemyFleeFromCombatViralDistance { get; }

            float EnemyFleeFromCombatViralDuration { get; }

            float EnemyWalkFromCombatDuration { get; }

            float BowArrowSpeed { get; }

            float NpcFleeFromCaptureMinTime { get; }

            float EnemyChaseSpeedFactor { get; }

            float EnemySearchSweepAngle { get; }
        }
    }
}
