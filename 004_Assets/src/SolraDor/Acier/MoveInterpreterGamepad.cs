/*
 * Each frame, this class turns the active player's current motion velocity into a move command and
 * bends that direction to fit the ground and the nav mesh under the player. Update runs
 * UpdateControllerInput, which acts only while the speed is at least the velocity threshold. It
 * casts a physics ray down from the model centre and then chooses a branch: a nav mesh slope test,
 * a falling slide, or a plain path check. In each branch CharacterControllerUtils.CalcNewPath is
 * asked for a short path, and its first segment or a zero vector replaces the velocity. The result
 * goes to Move, which dispatches an IntentPlayerMove, broadcasts a high-jump event or does
 * nothing, depending on the parent MoveInterpreter's Enabled and AtEdge flags and on
 * m_interruptApproach.
 */
using System.Linq;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Motion;
using SharedDataLib;
using UnityEngine;
using SolraDor.Messenger;
using Logger = SolraDor.Utils.Logger;

namespace SolraDor.Acier
{
    /// <summary>
    /// The instance is owned by a MoveInterpreter that is passed in. Its path and raycast fields
    /// are reused from frame to frame, so each instance keeps state for one input source.
    /// </summary>
    public class MoveInterpreterGamepad
    {
        // controller debugging
        private const bool Debugging = false;

        /// <summary>
        /// Holds the last walk path written by CalcNewPath in the walk branches. Every slide, abort
        /// or turn-in-place sets it to null.
        /// </summary>
        private NavMeshPath mPath;
        /// <summary>
        /// Parent interpreter. A null parent stops UpdateControllerInput early and changes which
        /// branch Move takes.
        /// </summary>
        MoveInterpreter m_moveInterpreter;


        /// <summary>
        /// Stores only the parent; all other fields start at their defaults.
        /// </summary>
        public MoveInterpreterGamepad(MoveInterpreter _parent)
        {
            m_moveInterpreter = _parent;
        }

        /// <summary>
        /// Read and written only in Move, where it decides together with AtEdge whether an intent
        /// is dispatched.
        /// </summary>
        private bool m_interruptApproach;

        //speed and rotation
        private readonly float m_controllerVelocityLength = 2.5f;

        /// <summary>
        /// project velocity on path abort if velocity greater this threshold
        /// </summary>
        private readonly float m_controllerUpperSpeedLimit = 5;
        /// <summary>
        /// Maximum angle in degrees between the input direction and the first path segment before
        /// the move becomes a zero vector, that is, a turn in place.
        /// </summary>
        private readonly float m_controllerAngleThreshold = 45.0f;

        //parcour
        private readonly float m_controllerRaycastThresholdDistance = 0.5f;

        //falling
        private readonly float m_controllerSlideThresholdDistance = 0.2f;
        /// <summary>
        /// Slope in degrees between world up and the nav mesh hit normal; at or above this value
        /// the slide branch is used instead of walking.
        /// </summary>
        private readonly float m_controllerSlideThresholdAngle = 15.0f;

        // input points get rejected if path to to far from player (counted in agent radii)
        private readonly float m_controllerPathTooLongThreshold = 0.5f;
        /// <summary>
        /// Extra reach for the path requested while falling, added to the hip height offset. It is
        /// larger than the walking reach so a landing spot farther ahead can still be found.
        /// </summary>
        private readonly float m_controllerSlidePathTooLongThreshold = 2.0f;

        /// <summary>
        /// Recomputed every frame from the current speed; while it is false no Move call is made at
        /// all.
        /// </summary>
        private bool m_controllerMoving;
        /// <summary>
        /// Out target of the downward physics raycast; it is kept as a field and overwritten each
        /// frame.
        /// </summary>
        private RaycastHit m_controllerGroundHit;
        /// <summary>
        /// Shared out target for NavMesh.Raycast and for the NavMesh.SamplePosition probe near the
        /// end of UpdateControllerInput.
        /// </summary>
        private NavMeshHit m_controllerRaycastHit;
        /// <summary>
        /// Path used by the slope-slide and falling branches; these branches clear mPath, so the
        /// two path fields are not valid at the same time.
        /// </summary>
        private NavMeshPath m_controllerSlidePath;

        /// <summary>
        /// Frame entry point; all the work happens in UpdateControllerInput.
        /// </summary>
        public void Update()
        {
            UpdateControllerInput();
        }

        /// <summary>
        /// Works out a corrected move direction and speed for the active player and hands them to
        /// Move, or does nothing when the player or its motion component is missing or the speed is
        /// below the threshold.
        /// </summary>
        private void UpdateControllerInput()
        {
            // Without a parent nothing is computed, so Move's null-parent branch can only be
            // reached when Move is called from outside.
            if (m_moveInterpreter == null)
                return;
            // The player must exist and carry an AiMotionComponent, because TotalVelocity is read
            // from that component below.
            var m_assassin = LevelDesignMission.ActivePlayer;
            if ( (m_assassin == null) || 
                ( m_assassin.FirstComponent<AiMotionComponent>() == null))
                return;
            // member    model pos where staring position and target position merged together, 
            //           note target position is projected on floor. So in case of perform click
            //           target pos could be higher than startpos.
            // additionalComp is HipStart->FeetStart offset value
            var modelStartPos = LevelDesignMission.ActivePlayer.GetModelCenter();
            // Offset from the player's feet position to the model centre. Its y value is added to
            // every ray and path length so they reach from the hips down to the floor; with a
            // centre 1.0 above the feet, the ground ray is 1.0 + 0.5 = 1.5 long.
            var additionalComp = modelStartPos - LevelDesignMission.ActivePlayer.Position;


            // Here is the controller update input according to MARCPA-151
            if ((m_assassin != null) && (m_assassin.FirstComponent<AiMotionComponent>() != null))
            {
                // Assigned only inside the moving branch, which is the only place it is used.
                Vector3 velocity;
                // check for moving enabled (we release the stick to early and motion stops)
                if (m_assassin.FirstComponent<AiMotionComponent>().TotalVelocity.magnitude >= m_controllerVelocityLength)
                {
                    // A speed of 2.5 or more counts as moving; for example a TotalVelocity
                    // magnitude of 3 sets the flag.
                    m_controllerMoving = true;
                }
                else if (m_assassin.FirstComponent<AiMotionComponent>().TotalVelocity.magnitude == 0 || m_assassin.FirstComponent<AiMotionComponent>().TotalVelocity.magnitude < m_controllerVelocityLength)
                {
                    // The two tests together amount to any speed below 2.5, so a magnitude of 2.4
                    // clears the flag and this frame sends no move.
                    m_controllerMoving = false;
                }

                // !!! INPUT !!!
                if (m_controllerMoving)
                {
                    // The unmodified velocity is taken before any correction; its length and
                    // direction are then split.
                    velocity = m_assassin.FirstComponent<AiMotionComponent>().TotalVelocity;
                    // The original speed is passed to Move unchanged, while the velocity handed on
                    // may be a path segment of any length or a zero vector.
                    var speedFactor = velocity.magnitude;
                    // Unit direction used as the start direction for every CalcNewPath call and
                    // for the angle tests.
                    velocity.Normalize();

                    //   raycast raycast raycast (model down) *model = AssassinHipStart
                    if (Physics.Raycast(
                        new Ray(m_assassin.GetModelCenter(), Vector3.down),
                        out m_controllerGroundHit,
                        additionalComp.y + m_controllerRaycastThresholdDistance,
                        GameSettings.MissionCollisionMask
                    ))
                    {
                        //   nav mesh Raycast (model down)
                        if (NavMesh.Raycast(LevelDesignMission.ActivePlayer.GetModelCenter(),
                            LevelDesignMission.ActivePlayer.GetModelCenter() + Vector3.down*
                            (additionalComp.y + m_controllerRaycastThresholdDistance), out m_controllerRaycastHit,
                            (1 << (int) NavMeshAreaType.Walkable) + (1 << (int) NavMeshAreaType.Blocked)))
                        {
                            //   slope >= threshold?
                            if (Vector3.Angle(Vector3.up, m_controllerRaycastHit.normal) >=
                                m_controllerSlideThresholdAngle)
                            {
                                //     slide
                                if (CharacterControllerUtils.CalcNewPath(
                                    LevelDesignMission.ActivePlayer.GetModelCenter(),
                                    velocity.normalized,
                                    m_controllerSlideThresholdDistance + m_controllerPathTooLongThreshold +
                                    additionalComp.y,
                                    LevelDesignMission.ActivePlayer.AgentType,
                                    out m_controllerSlidePath,
                                    false,
                                    NavMesh.SamplePosition))
                                {
                                    // From here on the slide is accepted only for a complete path
                                    // with exactly two corners whose points are closer than one
                                    // frame of threshold speed. With deltaTime 0.02, the limit is
                                    // 2.5 * 0.02 = 0.05, compared squared as 0.0025.
                                    if (m_controllerSlidePath.status == NavMeshPathStatus.PathComplete)
                                    {
                                        //       corner count == 2?
                                        if (m_controllerSlidePath.corners.Length == 2)
                                        {
                                            //        valid path length?
                                            if ((m_controllerSlidePath.corners[0]
                                                .DistanceSquared(m_controllerSlidePath.corners[1]) < ((m_controllerVelocityLength * Time.deltaTime) * (m_controllerVelocityLength * Time.deltaTime))))
                                            {
                                                //          slide to target
                                                //            Rotation
                                                mPath = null;
                                                // The slide direction is the single path segment, so
                                                // the character follows the slope along the nav mesh
                                                // rather than the input direction.
                                                velocity = m_controllerSlidePath.corners[1] -
                                                           m_controllerSlidePath.corners[0];
                                            }
                                            else
                                            {
                                                //          abort movement
                                                mPath = null;
                                                // A slide segment at or beyond one frame's travel is
                                                // rejected and the player is stopped.
                                                velocity = Vector3.zero;
                                            }
                                        }
                                        else
                                        {
                                            //        abort movement
                                            mPath = null;
                                            // A slide path with more or fewer than two corners is
                                            // not followed.
                                            velocity = Vector3.zero;
                                        }
                                    }

                                }
                                else
                                {
                                    //     abort movement
                                    mPath = null;
                                    // No slide path could be built within 0.2 + 0.5 plus the hip
                                    // height, so the movement stops.
                                    velocity = Vector3.zero;
                                }
                            }
                            else
                            {
                                //       walk with path projection
                                //         nav mesh walk
                                if (CharacterControllerUtils.CalcNewPath(
                                    LevelDesignMission.ActivePlayer.GetModelCenter(),
                                    velocity.normalized,
                                    m_controllerPathTooLongThreshold + additionalComp.y,
                                    LevelDesignMission.ActivePlayer.AgentType,
                                    out mPath,
                                    false,
                                    NavMesh.SamplePosition))
                                {
                                    //      path to close or complete?
                                    if ((mPath.status == NavMeshPathStatus.PathComplete) || (Vector3.Distance(mPath.corners[0], mPath.corners[mPath.corners.Length-1]) <= (1.0f)) ) // MRACIPA-228 changing the path to complete is distance is 1.0f or lower
        
                                    {
                                        // Ledge vorhanden?
                                        ParcourHelper.CheckForHighJump(m_assassin);
                                        // Both parcour checks get only the player and run only
                                        // after the walk path is accepted, before the angle test;
                                        // their results are not read here.
                                        ParcourHelper.CheckForStepOver(m_assassin);

                                        //           Rotation
                                        {
                                            // get angle between velocity and corner 1 of path
                                            if (Vector3.Angle(
                                                velocity,
                                                mPath.corners[1] - mPath.corners[0]) <= m_controllerAngleThreshold)
                                            {
                                                // walk new direction from corner 0 to corner 1
                                                velocity = mPath.corners[1] - mPath.corners[0];
                                            }
                                            else
                                            {
                                                // turn in place
                                                mPath = null;
                                                // An input direction more than 45 degrees away from
                                                // the path, for example 60 degrees, yields zero
                                                // velocity so the character turns without moving.
                                                velocity = Vector3.zero;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //      abort movement
                                        mPath = null;
                                        // The path is neither complete nor short enough; paths
                                        // whose endpoints are within 1.0 are still accepted above
                                        // even when incomplete.
                                        velocity = Vector3.zero;
                                    }
                                }
                                else
                                {
                                    //       abort movement
                                    mPath = null;
                                    // CalcNewPath found no path within 0.5 plus the hip height, so
                                    // the movement stops.
                                    velocity = Vector3.zero;
                                }
                            }
                        }
                        else
                        {
                            // nav mesh raycast error (falling, climb??? extreme slopes /MARCPA-8559 MARCPA-9187 MARCPA-9186/ )
                            Logger.BroadcastLog(Log.End.Development, "CONTROLLER", "Unhandled Nav-Mesh condition, Following as before");
                        }
                    }
                    else
                    {
                        // The ground ray missed. If the physics component reports falling, the
                        // slide rules from the slope branch are applied again, but with the longer
                        // 2.0 reach.
                        if (m_assassin.FirstComponent<AiPhysicsComponent>() != null && m_assassin.FirstComponent<AiPhysicsComponent>().IsFalling)
                        {
                            //// slide forward based on last velocity over time
                            // falling
                            //   slide with last velocity

                            if (CharacterControllerUtils.CalcNewPath(
                                LevelDesignMission.ActivePlayer.GetModelCenter(),
                                velocity.normalized,
                                m_controllerSlidePathTooLongThreshold + additionalComp.y,
                                m_assassin.AgentType,
                                out m_controllerSlidePath,
                                false, NavMesh.SamplePosition))
                            {
                                // As in the slope slide, only a complete two-corner path shorter
                                // than one frame's travel at threshold speed is used.
                                if (m_controllerSlidePath.status == NavMeshPathStatus.PathComplete)
                                {
                                    //       corner count == 2?
                                    if (m_controllerSlidePath.corners.Length == 2)
                                    {

                                        //        valid path length?
                                        if ( m_controllerSlidePath.corners[0].DistanceSquared(m_controllerSlidePath.corners[1]) < ((m_controllerVelocityLength * Time.deltaTime) * (m_controllerVelocityLength * Time.deltaTime)))
                                        {
                                            //          slide to target
                                            //            Rotation
                                            mPath = null;
                                            // The falling character moves along the single segment
                                            // toward the nav mesh point that was found.
                                            velocity = m_controllerSlidePath.corners[1] - m_controllerSlidePath.corners[0];
                                        }
                                        else
                                        {
                                            // abort movement
                                            mPath = null;
                                            // The segment is too long for one frame, so the
                                            // movement stops.
                                            velocity = Vector3.zero;
                                        }
                                    }
                                    else
                                    {
                                        // abort movement
                                        mPath = null;
                                        // A path with more or fewer than two corners is rejected
                                        // while falling.
                                        velocity = Vector3.zero;
                                    }
                                }
                                else
                                {
                                    // abort movement
                                    mPath = null;
                                    // An incomplete path while falling stops the movement.
                                    velocity = Vector3.zero;
                                }
                            }
                            else
                            {
                                // abort movement
                                mPath = null;
                                // No path was found within 2.0 plus the hip height, so the falling
                                // character gets zero velocity.
                                velocity = Vector3.zero;
                            }
                        }
                        else
                        {
                            //check if path works at all, if so allow it
                            if (CharacterControllerUtils.CalcNewPath(
                                LevelDesignMission.ActivePlayer.GetModelCenter(),
                                velocity.normalized,
                                m_controllerPathTooLongThreshold + additionalComp.y,
                                m_assassin.AgentType,
                                out mPath,
                                false, NavMesh.SamplePosition))
                            {
                                //      path to close?
                                if (mPath.status == NavMeshPathStatus.PathComplete)
                                {
                                    //           Rotation
                                    {
                                        // This branch is not falling and has no ground hit. It
                                        // accepts only complete paths and applies the same 45
                                        // degree rule as walking, without the short-distance
                                        // exception or the parcour checks.
                                        if (Vector3.Angle(velocity, mPath.corners[1] - mPath.corners[0]) <= m_controllerAngleThreshold)
                                        {
                                            // walk new direction from corner 0 to corner 1
                                            velocity = mPath.corners[1] - mPath.corners[0];
                                        }
                                        else
                                        {
                                            // turn in place
                                            mPath = null;
                                            // A large angle between input and path turns the
                                            // character in place.
                                            velocity = Vector3.zero;
                                        }
                                    }
                                }
                                else
                                {
                                    //      abort movement
                                    mPath = null;
                                    // The path is incomplete, so the movement stops.
                                    velocity = Vector3.zero;
                                }
                            }
                            else
                            {
                                // raycast nothing (can happen at nav mesh and object entrys)
                                Logger.BroadcastLog(Log.End.Development, "CONTROLLER", "No Ground Hit, Assuming that we are near object entry");
                                // The path failed here. When an entity is found nearest the
                                // player's main collider, that entity's motion velocity is set
                                // instead of the player's.
                                IEntity nearestEntity;
                                if (LevelDesignEntities.FindNearestEntity(LevelDesignMission.ActivePlayer.NavmeshTraverser.MainCollider.TransformInfo.Position, out nearestEntity))
                                    {
                                        // The found entity is looked up again by its id in the
                                        // mission's entity root, and that result is the one
                                        // changed.
                                        EntityId gameobject = nearestEntity.Id;
                                        var m_movingEntityGo = MissionLogic.Instance.EntityRoot.GetEntity(gameobject);

                                        // The lookup may return null, and the active player is
                                        // checked again before its position is read.
                                        if (m_movingEntityGo != null && LevelDesignMission.ActivePlayer != null)
                                        {
                                            var comp = m_movingEntityGo.FirstComponent<AiMotionComponent>();
                                            // Only entities with an AiMotionComponent are given a
                                            // velocity.
                                            if (comp != null)
                                            {
                                                // Vector from the player to the entity, in world
                                                // positions.
                                                var dist = m_movingEntityGo.Position - LevelDesignMission.ActivePlayer.Position; 
                                                // Normalises to a unit vector pointing from the
                                                // player to the entity. The small epsilon keeps the
                                                // division finite when both positions coincide; for
                                                // example (3,0,4) gives a magnitude of 5 and a
                                                // result of (0.6,0,0.8). The player's own velocity
                                                // is left as the input direction.
                                                comp.TotalVelocity = dist/ (dist.magnitude + 0.00001f);
                                            }
                                        }
                                    } else {
                                        // Probe point just ahead of the player, with the velocity
                                        // turned into world space by the player's transform and
                                        // scaled by 0.001.
                                        Vector3 probePoint = LevelDesignMission.ActivePlayer.Position + LevelDesignMission.ActivePlayer.transform.TransformDirection(velocity) * 0.001f; // this is bad
                                        // If any nav mesh point lies within 1.0 of the probe, the
                                        // move is cancelled; otherwise the uncorrected input
                                        // direction is passed on.
                                        if (NavMesh.SamplePosition(probePoint, out m_controllerRaycastHit, 1.0f,
                                            LevelDesignMission.ActivePlayer.AgentType))
                                        {
                                            //      abort movement
                                            mPath = null;
                                            // Zero velocity is sent, so the player stands still
                                            // this frame.
                                            velocity = Vector3.zero;
                                        }
                            }
                            }
                        }
                    }
                    // Called once per moving frame with whatever velocity the branch left. This
                    // includes the plain normalised direction when the nav mesh raycast branch
                    // only logs.
                    Move(velocity, speedFactor, DispatcherType.Gamepad);
                }
            }

        }

        /// <summary>
        /// Routes a move according to the parent's state. With no parent the intent is always
        /// dispatched. With a disabled parent nothing happens. Otherwise the result depends on
        /// AtEdge and m_interruptApproach.
        /// </summary>
        public void Move(Vector3 velocity, float speedFactor, DispatcherType dispatcher)
        {
            // Both the parent's existence and its Enabled flag gate the normal handling.
            if ((m_moveInterpreter != null) && (m_moveInterpreter.Enabled) )
            {
                // Checked first, so the high-jump test below runs only when the player is neither
                // at an edge nor interrupted.
                if (m_interruptApproach || m_moveInterpreter.AtEdge)
                {
                    // At an edge, a move is sent only while the interrupt flag is set; at an edge
                    // without it, nothing is sent.
                    if (m_moveInterpreter.AtEdge && m_interruptApproach)
                    {
                        // The same intent type and arguments are used in every dispatching branch;
                        // only the conditions differ.
                        MissionLogic.Instance.Input.DispatchIntent(new IntentPlayerMove(velocity, speedFactor));
                    }
                    else
                        if (m_moveInterpreter.AtEdge && !m_interruptApproach)
                    {
                        // do nothing (AtEdge is wrong)
                    }
                    else
                    {
                        // Reached only when the interrupt flag is set and AtEdge is false.
                        MissionLogic.Instance.Input.DispatchIntent(new IntentPlayerMove(velocity, speedFactor));
                        // The flag is written here; the branch is entered only when it is already
                        // true.
                        m_interruptApproach = true;
                    }
                }
                else
                {
                    // Unity's Vector3 equality is approximate, so a velocity very close to
                    // straight up is treated as a high-jump request instead of a move.
                    if (velocity == Vector3.up)
                    {
                         // The high jump is broadcast as an event tagged with the caller's
                         // dispatcher type rather than sent as a move intent.
                         MissionLogic.Instance.Input.BroadcastEvent(EventType.EventType_ControllerHighJump.Create(),
                                dispatcher);
                    }
                    else
                    {
                        // Any other velocity, including zero, becomes a player move intent
                        // carrying the speed factor.
                        MissionLogic.Instance.Input.DispatchIntent(new IntentPlayerMove(velocity, speedFactor));
                    }
                }
            }
            else if ((m_moveInterpreter != null) && (!m_moveInterpreter.Enabled))
            {
                //do nothing (movement is disabled)
            }
            else
            {
                // do net service handling
                MissionLogic.Instance.Input.DispatchIntent(new IntentPlayerMove(velocity, speedFactor));
            }
        }
    }
}
