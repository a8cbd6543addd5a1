/*
 * Holds the mission logic's shared tuning values: priority orderings for components and buffs,
 * distances, turn counts, notoriety thresholds and detection ranges. Several distances also have a
 * squared copy, so callers can compare them against squared lengths without taking a square root.
 * The only mutable state is the default speed table. InitializeDefaultSpeeds fills that table from
 * an animation controller's clip lengths and then pushes one movement speed per entry back into
 * the same controller through SetDefaultSpeed. SetDefaultSpeed reads the table, so it works only
 * after the table has been built.
 */
using AcierProtocol;
using SharedBaseLib.Core;
using Assets.Scripts.Animation;

namespace Assets.Scripts.Mission.Logic
{
    public static class LogicConstants
    {
        /// <summary>
        /// Members take the values 0 upward in declaration order, from Definition at 0 to
        /// LogicInterface at 34, so inserting a member shifts every value after it.
        /// </summary>
        public enum ComponentPriorities
        {
            Definition,
            UnityComponentCache,
            Effect,
            GameObjectProxy,
            WeaponHandlerCache,
            NavAgentSurrogate,
            StateMachines,
            Patrol,
            CharacterAi,
            SpawnPoint,
            Participant,
            HeadIcon,
            SelectionIcon,
            RooftopgardenClothes,
            InteractableLocators,
            CodexEntry,
            Vision,
            Highlight,
            Projectile,
            PlayerEventHandler,
            AssassinInteraction,
            KillFromHaystack,
            KillFromBench,
            KillFromRooftopGarden,
            CharacterAppearance,
            PigeonryComponent,
            StalkingZoneComponent,
            MissionResult,
            SelectionCollider,
            Escort,
            Rules,
            Skills,
            Buffs,
            EntityStats,
            LogicInterface,
        }
        
        /// <summary>
        /// Numbered 0 to 6 in declaration order, from Overwriting at 0 to BooleanOr at 6;
        /// reordering the members changes their values.
        /// </summary>
        public enum BuffPriorities
        {
            Overwriting,
            NumberMaximum,
            NumberMinimum,
            NumberAdditive,
            NumberMultiplicative,
            BooleanAnd,
            BooleanOr,
        }

        public const float PigeonryInteractionDurationSec = 2.0f;

        public const float AssassinationStealthPatrolSidetrackedDurationSec = 2.00f;
        public const float HidingInPatrolMinDuration = 1.50f;
        public const float SelectionRange = 20f;
        public const float EnterCombatPointOfNoReturnDistance = 5.00f;
        public const float EnterCombatUnsheathWeaponHighProfileDistance = 10.00f;
        public const float EnterCombatUnsheathWeaponLowProfileDistance = 7.00f;
        public const float StartCombatDistance = 4.00f;
        public const float StartCombatDistanceVariation = 3.00f;
        public const float StartCombatReferenceSpeed = 6.28f;
        public const float ChasingSuccessDistance = 1.00f;
        /// <summary>
        /// The squared form is derived at compile time from the base distance, so change only the
        /// base value; 1 squared stays 1.
        /// </summary>
        public const float ChasingSuccessDistanceSqr = ChasingSuccessDistance * ChasingSuccessDistance;
        public const float InspectionPokingSuccessDistance = .3f;
        /// <summary>
        /// 0.3 squared gives 0.09, which is compared against squared distances.
        /// </summary>
        public const float InspectionPokingSuccessDistanceSqr = InspectionPokingSuccessDistance * InspectionPokingSuccessDistance;
        public const float InspectionSuccessDistance = 4.00f;
        /// <summary>
        /// 4 squared gives 16.
        /// </summary>
        public const float InspectionSuccessDistanceSqr = InspectionSuccessDistance * InspectionSuccessDistance;
        public const float PushDistance = 0.7f;
        /// <summary>
        /// 0.7 squared gives 0.49.
        /// </summary>
        public const float PushDistanceSqr = PushDistance * PushDistance;
        public const float StartTalkDistance = 2.00f;
        public const float StartFreeCapturedNpcsDistance = 3.00f;
        public const float StartHidingDistance = 3.00f;
        public const float StartOffMeshLinkDistance = 1.00f;
        public const float ClickDistanceLeaveHotspotAndMoveTo = 2.00f;

        public const float HideoutSearchRange = 2.00f;

        //Rules
        public const int MaxSkillRank = 5;

        public const int DeathTurnDuration = 70;

        public const float BenchInactiveAfterAssassinationDurationSec = 10.0f;
        public const int RecentlyEnemyKilledAfterCombatTurns = 50;
        public const float MaxEnemyAwareDistance = 25.0f;

        /// <summary>
        /// Lists the detection ranges from Self outward to Far, in the order shown; anything
        /// iterating it sees that order.
        /// </summary>
        public static readonly EDetectionRange[] DetectionRangeValues =
        {
            EDetectionRange.Self, EDetectionRange.VeryClose, EDetectionRange.Close, EDetectionRange.Near, EDetectionRange.Medium, EDetectionRange.Far
        };
        public const int TurnUpdateableBucketScaling = 20;
        public const float NearBucketMaxRadius = 10f;
        public const float SkipEntityRatio = .5f;
        public const float MinHealthThreshold = 1f;
        public const int TurnUpdateableRegisterOffset = 7;

        public const float SeduceApproachedDistancePatrol = 4.0f;
        public const float SeduceApproachedDistancePatrolCheck = 4.8f;
        /// <summary>
        /// Only the squared value, 4, is public, so callers compare against squared distances.
        /// </summary>
        const float SeduceApproachedDistanceEnemy = 2.0f;
        public const float SeduceApproachedDistanceEnemySqr = SeduceApproachedDistanceEnemy * SeduceApproachedDistanceEnemy;
        public const float SeduceRange = 7.9f;
        public const float MaxSeduceDancingDuration = 10.0f;

        const float GreedyApproachedDistance = 0.75f;
        /// <summary>
        /// 0.75 squared gives 0.5625.
        /// </summary>
        public const float GreedyApproachedDistanceSqr = GreedyApproachedDistance * GreedyApproachedDistance;

        const float StickyBombApproachedDistance = 0.75f;
        /// <summary>
        /// 0.75 squared gives 0.5625, the same as the greedy value.
        /// </summary>
        public const float StickyBombApproachedDistanceSqr = StickyBombApproachedDistance * StickyBombApproachedDistance;
        public const float StickyBombPanicRunDistance = 2.5f;

        public const float AlertedNotorietyMin = 0.5f;
        public const float ExposedNotorietyThreshold = .99f;                        // the reached threshold for full detection (red glow, etc)
        public const float NotorityEqualityThreshold = 0.001f;
        public const float NotorietyMax = 1f;

        private const float ThreatEscorteeDistanceEnemy = 3.5f;
        /// <summary>
        /// 3.5 squared gives 12.25; the base distance stays private.
        /// </summary>
        public const float ThreatEscorteeDistanceEnemySqr = ThreatEscorteeDistanceEnemy * ThreatEscorteeDistanceEnemy;

        /// <summary>
        /// Null until InitializeDefaultSpeeds runs, then indexed by the EMovementSpeed value cast
        /// to int.
        /// </summary>
        private static float[] DefaultSpeeds;

        public static void InitializeDefaultSpeeds(AnimationController _animationController)
        {
            // Entry i belongs to the movement speed whose enum value is i, so this order must
            // match EMovementSpeed's numbering. An entry of 0 leaves that speed at the library
            // distance.
            DefaultSpeeds = new[]
            {
                0.0f,
                _animationController.GetAnimationLength(EAnimationID.RunD03),
                _animationController.GetAnimationLength(EAnimationID.RunD05),
                _animationController.GetAnimationLength(EAnimationID.RunD07),
                _animationController.GetAnimationLength(EAnimationID.AttackS03)
            };

            // Each speed passed here must cast to an index from 0 to 4 of the five-entry table, or
            // SetDefaultSpeed throws IndexOutOfRangeException.
            SetDefaultSpeed(_animationController, EMovementSpeed.SPEED_WALK);
            SetDefaultSpeed(_animationController, EMovementSpeed.SPEED_RUN);
            SetDefaultSpeed(_animationController, EMovementSpeed.SPEED_SPRINT);
            SetDefaultSpeed(_animationController, EMovementSpeed.SPEED_UNCONSCIOUSLY);
        }

        private static void SetDefaultSpeed(AnimationController _animationController, EMovementSpeed _movementSpeed)
        {
            // The library's distance per second serves as the fallback when the speed has no
            // usable clip length.
            float distancePerSecond = MissionLibraryHelper.MovementSpeedToDistance(_movementSpeed);
            int index = (int)_movementSpeed;
            float animationLength = DefaultSpeeds[index];

            // A length at or below float epsilon, such as the 0 entry, keeps the fallback, which
            // also avoids dividing by zero. Otherwise the speed is the distance divided by the
            // clip length: for instance, a distance of 3 over a 1.5 s clip gives 2 per second.
            if (animationLength > UnityEngine.Mathf.Epsilon)
            {
                // get distance animated in one second
                distancePerSecond = SidestepAnimationTask.DistanceMax / animationLength;
            }
            // Whichever value was chosen becomes the controller's default speed for this movement
            // speed.
            _animationController.SetDefaultMovementSpeed(_movementSpeed, distancePerSecond);
        }

    }
}
