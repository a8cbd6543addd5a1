/*
 * Drives an NPC or player character along a patrol, one step per call, using a NavMesh path and a
 * TargetApproacher. The private Patrol step first runs FollowPatrol, which restarts the approacher
 * toward the active waypoint when needed. It then plays the movement animation for the current
 * speed. Last, ApproachWaypoint slows the character to idle near the waypoint, updates the
 * patrol's frame state and the caller's idling flag, and turns the character. The Patrol
 * component, the approacher's FollowPath target and the path corners are shared state read and
 * written across these steps.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Motion;
using SharedBaseLib;
using SharedBaseLib.Core;
using UnityEngine;
using SolraDor;
using static Assets.Scripts.Mission.Logic.Components.Patrol;

namespace Assets.Scripts.Mission.Logic
{
    public static class PatrolHelper
    {
        private const float MaxRemainingDistanceToRecalculate = 1.5f;
        /// <summary>
        /// Squared so it can be compared with squared distances without a square root: 1.5 * 1.5 =
        /// 2.25.
        /// </summary>
        private const float MaxRemainingDistanceToRecalculateSqr = MaxRemainingDistanceToRecalculate * MaxRemainingDistanceToRecalculate;
        private const float MinVelocityToRecalculate = 3f;
        /// <summary>
        /// 3 * 3 = 9, so a velocity sqrMagnitude of 9 or less means a speed of at most 3.
        /// </summary>
        private const float MinVelocityToRecalculateSqr = MinVelocityToRecalculate * MinVelocityToRecalculate;
        private const float StopApproachinDistance = 0.3f;
        /// <summary>
        /// 0.3 * 0.3 = 0.09. The unsquared value is also used as the approach radius of the follow
        /// path.
        /// </summary>
        private const float StopApproachinDistanceSqr = StopApproachinDistance * StopApproachinDistance;
        private const float MaxRemainingDistanceToIdle = 0.4f;
        /// <summary>
        /// Equal to 0.1 squared, so path spans shorter than 0.1 do not turn the character.
        /// </summary>
        private const float MinDistanceToLookToWaypointSqr = 0.01f;
        /// <summary>
        /// Lower and upper clamp bounds for the turn interpolation rate in ApproachWaypoint.
        /// </summary>
        private const float MinDeltaInterpolateSpeed = 3f;
        private const float MaxDeltaInterpolateSpeed = 6f;
        private const float MinMaxDeltaInterpolateSpeed = 3f;
        /// <summary>
        /// Added to the scaled turn-around rate to give the slowdown value passed to
        /// SlowApproachToIdle.
        /// </summary>
        private const float WalkToIdleMaxDelta = 1f;
        private const float TargetDeltaMagnitudeOnAttach = 8f;

        public static void AttachPatrol(NpcCharacter _character, NavMeshPath _path, TargetApproacher _targetApproacher)
        {
        }

        public static void ForceIdleOfWaypoint(NpcCharacter _character, Components.Patrol _patrolComponent)
        {
        }

        public static void Patrol(NpcCharacter _character, NavMeshPath _path, TargetApproacher _targetApproacher, ref bool _idling)
        {
        }

        public static void Patrol(AssassinCharacter _player, Components.Patrol _patrol, NavMeshPath _path, TargetApproacher _targetApproacher, ref bool _idling)
        {
        }

        private static void SetYRotation(NpcCharacter _character, float _targetY)
        {
            _character.GameObject.GetComponent<MovingSteering>().PlayAnimation(_character.ProfileDefinition, _character.MovementComponent.CurrentSpeed.MovementSpeed);
        }

        private static void Patrol(Character _character, Components.Patrol _patrolComponent, NavMeshPath _path, TargetApproacher _targetApproacher, bool _forcePathRecalculation, ref bool _idling)
        {
            // FollowPatrol runs first so that the approacher's target is current before
            // ApproachWaypoint reads FollowPath.Target.
            FollowPatrol(_character, _patrolComponent, _path, _targetApproacher, _forcePathRecalculation, false);
            _character.GameObject.GetComponent<MovingSteering>().PlayAnimation(_character.ProfileDefinition, _character.MovementComponent.CurrentSpeed.MovementSpeed);
            ApproachWaypoint(_character, _patrolComponent, _path, _targetApproacher, ref _idling);
        }

        private static void FollowPatrol(Character _character, Components.Patrol _patrol, NavMeshPath _path, TargetApproacher _targetApproacher, bool _forcePathRecalculation, bool _handleAttach)
        {
            // Callers that handle attaching skip retargeting while the approacher is idling. With
            // _handleAttach false, as in the step above, this never returns early.
            if (_targetApproacher.IsIdleing && _handleAttach)
            {
                return;
            }

            var nextWaypoint = _patrol.NextWaypoint;
            // In left-to-right mode the character heads to CurrentWaypoint instead of
            // NextWaypoint.
            if (_patrol.LeftToRight)
            {
                nextWaypoint = _patrol.CurrentWaypoint;
            }

            var remainingDistance = _character.RemainingDistanceToTarget();
            
            // Restarts when forced, when the waypoint differs from the path destination, or when
            // the character is still at least 2.25 away but nearly stopped. Without that last
            // case, a character stalled short of its waypoint would never get a new path.
            if (_forcePathRecalculation || nextWaypoint != _targetApproacher.FollowPath.Destination || remainingDistance >= MaxRemainingDistanceToRecalculateSqr && _character.MovementComponent.Velocity.sqrMagnitude <= MinVelocityToRecalculateSqr)
            {
                RestartTargetApproacher(_character, _targetApproacher, nextWaypoint, MovementSpeedUtil.MovementSpeedToFloat(_character.MovementComponent.CurrentSpeed.MovementSpeed));
            }
        }

        private static void ApproachWaypoint(Character _character, Components.Patrol _patrol, NavMeshPath _path, TargetApproacher _targetApproacher, ref bool _idling)
        {
            // A zero target means there is nothing to approach, so idling is cleared and the path
            // corners are never read.
            if (_targetApproacher.FollowPath.Target.sqrMagnitude <= float.Epsilon)
            {
                _idling = false;
                return;
            }

            var remainingDistanceToWaypoint = _character.RemainingDistanceToTarget();
            // lastWaypoint supplies the facing. Its y component is later read as a yaw angle in
            // degrees.
            var lastWaypoint = _patrol.CurrentWaypoint;
            if (_patrol.LeftToRight)
            {
                lastWaypoint = _patrol.NextWaypoint;
            }
            if (_patrol.CurrentFrameState == State.Encircling)
            {
                if (!_patrol.LeftToRight && remainingDistanceToWaypoint <= StopApproachinDistanceSqr)
                {
                    if (!_targetApproacher.IsIdleing)
                    {
                        // Must idle or turn around - Set patrol to standing to finish movement
                        _patrol.CurrentFrameState = State.Standing;
                        // For example, a turn-around rate of 200 gives 200 * 0.01 + 1 = 3.
                        _targetApproacher.SlowApproachToIdle(_character.GetComponent<MovingSteering>().TurnAroundTurnRate * 0.01f + WalkToIdleMaxDelta);
                    }
                    lastWaypoint = _patrol.NextWaypoint;
                }
            }
            else if (!_targetApproacher.IsIdleing && remainingDistanceToWaypoint <= StopApproachinDistanceSqr && !_patrol.LeftToRight)
            {
                // Must idle or turn around
                _targetApproacher.SlowApproachToIdle(_character.GetComponent<MovingSteering>().TurnAroundTurnRate * 0.01f + WalkToIdleMaxDelta);

                // A pending Standing state is applied at once, unless the character is part of an
                // encircle.
                if (_patrol.NextState == State.Standing &&
                    !_patrol.CurrentFrameState.IsOneOf(State.Encircling, State.BeingEncircled))
                {
                    // Set patrol to standing to finish movement
                    _patrol.CurrentFrameState = State.Standing;
                }
                    else if (_patrol.LeftToRight)
                    {
                        lastWaypoint = _patrol.NextWaypoint;
                    }
                }
            

            // Needs at least one corner. With a single corner the direction is zero and the
            // rotation below is skipped.
            var dirToWaypoint = _path.corners[_path.corners.Length - 1] - _path.corners[0];
            if (dirToWaypoint.sqrMagnitude > MinDistanceToLookToWaypointSqr && lastWaypoint.sqrMagnitude > float.Epsilon)
            {
                dirToWaypoint.y = 0;
                var startRotation = _character.Rotation;
                var endRotation = Quaternion.Euler(new Vector3(0, lastWaypoint.y, 0));

                // Editor-only debug ray, 4 units long, along the flattened path direction.
                Debug.DrawLine(_character.Position, _character.Position + dirToWaypoint.normalized * 4f, Color.red);

                var distToTargetAngle = MathHelper.DifferenceAngle(startRotation.eulerAngles, endRotation.eulerAngles);
                // The angle is divided by 90 and clamped to 3..6. Any difference up to 270 degrees
                // gives 3, and 450 degrees or more gives 6.
                var deltaInterpolateSpeed = Mathf.Clamp(distToTargetAngle / 90f, MinDeltaInterpolateSpeed, MaxDeltaInterpolateSpeed);
                // The Lerp factor for one physics step. For example, 3 * 0.02 = 0.06.
                var dt = deltaInterpolateSpeed * Time.fixedDeltaTime;
                // Walking and standing characters face along the path. Other states turn to the
                // waypoint's stored yaw.
                if (_patrol.CurrentFrameState.IsOneOf(State.Walking, State.Standing))
                {
                    _character.Rotation = Quaternion.Lerp(_character.Rotation, Quaternion.LookRotation(dirToWaypoint.normalized), dt);
                }
                else
                {
                    _character.Rotation = Quaternion.Lerp(_character.Rotation, endRotation, dt);
                }
            }
            else if (_character.RemainingDistanceToTarget() < MaxRemainingDistanceToIdle)
            {
                _patrol.CurrentFrameState = State.Standing;
                _idling = false;

            }
        }

        private static void RestartTargetApproacher(Character _character, TargetApproacher _targetApproacher, Vector3 _target, float _speed)
        {
            // The path is removed and re-added with the same key around the restart, so the
            // approacher's state is rebuilt while the path is detached.
            _targetApproacher.RemoveFollowingPath(-9999.9f);
            _targetApproacher.FollowPath.Restart(_target);
            _targetApproacher.FollowPath.Approach = StopApproachinDistance;

            // The path rebuild is requested at the given speed before the final target is chosen
            // below.
            _character.UpdatePathBuilderDelayed(_speed);

            _targetApproacher.AddFollowingPath(-9999.9f);
            if (_character.MovementComponent.Velocity.sqrMagnitude > MinVelocityToRecalculateSqr)
            {
                // The offset shrinks as speed grows. For example, remaining distance 4 and
                // velocity (4,0,0) give 4 / 16 * 0.5 = 0.125.
                var deltaFactor = (_character.RemainingDistanceToTarget() / _character.MovementComponent.Velocity.sqrMagnitude) * 0.5f;
                //rather then move straight to the waypoint we move curved
                var deltaToNextWaypoint = _character.MovementComponent.Velocity.normalized * _character.MovementComponent.Velocity.magnitude + _target;
                // normalized * magnitude equals the velocity, so the target becomes _target +
                // velocity * deltaFactor. With the example above that is _target + (0.5,0,0),
                // which bends the approach along the current motion.
                _targetApproacher.FollowPath.Target = ((deltaToNextWaypoint - _target) * deltaFactor) + _target;
            }
            else
            {
                // At low speed the character aims straight at the waypoint.
                _targetApproacher.FollowPath.Target = _target;
            }
        }

        private static void AddHighlight(EntityId _id)
        {
        }

        private static void RemoveHighlight(EntityId _id)
        {
        }
    }
}
