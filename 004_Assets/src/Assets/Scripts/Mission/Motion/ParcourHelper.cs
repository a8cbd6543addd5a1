using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    // alias assasin character to player
    using ePlayerState = AssassinCharacter.AssassinState;

    /// <summary>
    /// Shared parkour tuning values and raycast checks. The values are mutable statics, so a change
    /// affects every caller.
    /// </summary>
    public static class ParcourHelper
    {
        // negative  = 180 degree
        // positive  = -180 degree
        public static float RelativeDirectionThreshold = 122f;

        public static class Acrobatics
        {
            public static float EdgeAngle = 15.0f;
            public static float LinkSearchRadius = 2.0f;
            public static float LinkOffsetFromEdge = 1.0f;
            public static float ClearRaycastOffset = 0.5f;
            public static float MinClearDistance = 1.0f; // half is enough; assume its only one direction
            public static float MaxWallDistance = 6.8f;
            public static float WallHeight = 0.2f;
            public static float ObstacleHeight = 2.0f;
            public static float MaxLinkHeightDifference = 1.75f;
            public static float NavMeshLookUpRadius = 1.5f;
            public static bool IgnoreJumpDownLinks = false;

            public static float JumpMaxLength = 10f;
            /// <summary>
            /// Also the default limit OffMeshLinkManager uses to mark jump-down links with a
            /// negative cost.
            /// </summary>
            public static float JumpMaxFallHeightNoDamage = 4f;
            public static float JumpMaxFallHeightDamaged = 9f;
            public static float JumpSampleOffset = 0.2f;
            public static float JumpDownFallAngle = 60.0f;
            public static float JumpForwardFallAngle = 30.0f;
            public static float JumpForwardStraightLength = 5.0f;

            public static float JumpDownMinExtraWalkingDistance = 1.0f;
            public static float JumpDownMinExtraWalkingMultiplier = 5.0f;
            public static float JumpForwardMinExtraWalkingDistance = 1.0f;
            public static float JumpForwardMinExtraWalkingMultiplier = 5.0f;

            // automatically calculated based on min height
            public static float EdgeDistance = 0; 
        }

        public static bool Debugging = false;

        public enum EEnvironmentInteraction
        {
            Invalid // ignore, default, not valid
            , Hotspot
            , CivilianCover
            , Link
            , JumpForward
            , JumpDown
            , Rebound
        }

        /// <summary>
        /// Built once when the class is first used, so these layer names must exist by then.
        /// </summary>
        public static readonly int s_offMeshLinkLayerMask = 1 << LayerMask.NameToLayer("Physical") 
                                                          | (1 << LayerMask.NameToLayer("OffMeshLinkClosed")) 
                                                          | (1 << LayerMask.NameToLayer("OffMeshLinkOpen")) 
                                                          | 1 << LayerMask.NameToLayer("KnightsEdge");

        public static readonly int s_physicalLayerMask = 1 << LayerMask.NameToLayer("Physical");

        /// <summary>
        /// Whether a ledge the actor can jump up to stands right in front of it: an obstacle at the height of its
        /// model, none above the obstacle height.
        /// </summary>
        public static bool CheckForHighJump(LevelDesignActor _actor)
        {
            Vector3 forward = _actor.transform.forward;
            Vector3 center = _actor.GetModelCenter();
            // Both rays are MinClearDistance long (1 by default). The path must be blocked at the
            // model centre and clear at ObstacleHeight (2 by default) above the feet.
            return Physics.Raycast(center, forward, Acrobatics.MinClearDistance, s_physicalLayerMask)
                && !Physics.Raycast(_actor.Position + Vector3.up * Acrobatics.ObstacleHeight, forward,
                                    Acrobatics.MinClearDistance, s_physicalLayerMask);
        }

        /// <summary>
        /// Whether a low obstacle the actor can step over stands right in front of it: an obstacle at wall
        /// height, none at the height of its model.
        /// </summary>
        public static bool CheckForStepOver(LevelDesignActor _actor)
        {
            Vector3 forward = _actor.transform.forward;
            // Both rays are MinClearDistance long. The path must be blocked at WallHeight (0.2 by
            // default) above the feet and clear at the model centre.
            return Physics.Raycast(_actor.Position + Vector3.up * Acrobatics.WallHeight, forward,
                                   Acrobatics.MinClearDistance, s_physicalLayerMask)
                && !Physics.Raycast(_actor.GetModelCenter(), forward, Acrobatics.MinClearDistance, s_physicalLayerMask);
        }
    }
}
