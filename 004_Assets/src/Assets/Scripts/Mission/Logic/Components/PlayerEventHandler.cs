/*
 * Turns Messenger events and player state changes into animation tasks on the Base layer of the
 * player character's animator. OnRegistered listens for path intents, move-to events and link uses
 * and for the main state machine's changes, and OnUnregistered removes the same handlers. A path
 * intent is rebroadcast as a ground-tap move-to event, and a move-to starts the move-to task. A
 * link use starts a climb, jump-down or pass-over task, and entering stealth assassination starts
 * a kill pair for instigator and target, chosen by the hideout.
 */
using UnityEngine;

using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Turns events (animation, user input...) into specific playing-related ( and not directly useful for ai) actions.
    /// </summary>
    public class PlayerEventHandler : UnityComponentListeningTurnUpdateableComponent, IAnimatorEventListener
    {
        private readonly Motion.TargetApproacher m_TargetApproacher;

        /// <summary> The player whose character the events move. </summary>
        private readonly Entities.PlayerCharacter m_player;

        public PlayerEventHandler(Entities.PlayerCharacter _player)
        {
            m_player = _player;
        }

        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            return false;
        }

        /// <summary>
        /// Every subscription here has a matching removal in OnUnregistered; a second += on
        /// StateChanged without one would run the assassination handler twice per change.
        /// </summary>
        public override void OnRegistered()
        {
            base.OnRegistered();
            Messenger.Instance.AddListener<IntentPlayerFollowPath>(OnFollowPath);
            Messenger.Instance.AddListener<MoveToEvent>(OnMoveTo);
            Messenger.Instance.AddListener<UseLinkEvent>(OnUseLink);
            // Attached only when the player and its main state machine exist, so
            // PlayerMainOnStateChanged can use m_player without a null check.
            if (m_player != null && m_player.StateMachinePlayerMain != null)
            {
                m_player.StateMachinePlayerMain.StateChanged += PlayerMainOnStateChanged;
            }
        }

        public override void OnUnregistered()
        {
            Messenger.Instance.RemoveListener<IntentPlayerFollowPath>(OnFollowPath);
            Messenger.Instance.RemoveListener<MoveToEvent>(OnMoveTo);
            Messenger.Instance.RemoveListener<UseLinkEvent>(OnUseLink);
            if (m_player != null && m_player.StateMachinePlayerMain != null)
            {
                m_player.StateMachinePlayerMain.StateChanged -= PlayerMainOnStateChanged;
            }
            base.OnUnregistered();
        }

        public override void OnAttachedAndInitialized()
        {
            base.OnAttachedAndInitialized();
        }

        public override void Detach()
        {
            base.Detach();
        }

        public override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
        }

        private void OnParcourInput(ParcourInputEvent _message)
        {
        }

        private void OnParcourCanceled(ParcourCancelEvent _message)
        {
            if(m_TargetApproacher != null)
            {
                // Steps the approacher by the turns since its activation: activated at turn 10
                // with EventSystem.s_Turn at 13, it steps 3 turns.
                m_TargetApproacher.Step(_deltaTurns: EventSystem.s_Turn - m_TargetApproacher.ActivationTurn);
            }
        }

        #region Event handling
        private void TaskManagerOnAnimationStateEntered(object _sender, AnimationTaskManager.AnimationStateEventArgs _eventArgs)
        {
        }

        private void TaskManagerOnAnimationStateExited(object _sender, AnimationTaskManager.AnimationStateEventArgs _eventArgs)
        {
            if (m_TargetApproacher != null)
            {
                m_TargetApproacher.Step(_deltaTurns: EventSystem.s_Turn - m_TargetApproacher.ActivationTurn);
            }
        }

        private void TaskManagerOnAnimationTaskEntered(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
        {
        }

        private void TaskManagerOnAnimationTaskExited(object _sender, AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
        {
        }

        /// <summary>
        /// The player taps the ground: the character is sent along the path.
        /// </summary>
        private void OnFollowPath(IntentPlayerFollowPath _intent)
        {
            // Facing is passed on only when the intent enables it; either way the input is marked
            // as a ground tap.
            MoveToEvent moveTo = _intent.EnableFacing
                ? new MoveToEvent(_intent.Path, _intent.FacingDirection, MoveToEvent.InputType.GroundTap)
                : new MoveToEvent(_intent.Path, MoveToEvent.InputType.GroundTap);
            // Goes out on the Messenger on which OnRegistered listens for MoveToEvent, which links
            // this intent to OnMoveTo.
            Messenger.Instance.Broadcast(moveTo);
        }

        /// <summary>
        /// The player's character follows the path of the move: its move task starts or takes the new path.
        /// </summary>
        private void OnMoveTo(MoveToEvent _event)
        {
            global::Assets.Scripts.Animation.AnimationController animator = m_player != null ? m_player.GameAnimator : null;
            // Without a player animator or a path no task starts; the event is dropped, not kept
            // for later.
            if (animator == null || _event.Path == null)
            {
                return;
            }
            // The task receives the whole event, so path and facing travel together.
            global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskPlayerMoveTo(animator.AnimationTasks(AnimationTaskManager.ELayer.Base), _event);
        }

        /// <summary>
        /// The player uses an off-mesh link of the level: the character climbs a climbing link, jumps down a jump-down
        /// link and runs over a pass-over link.
        /// </summary>
        private void OnUseLink(UseLinkEvent _event)
        {
            global::Assets.Scripts.Animation.AnimationController animator = m_player != null ? m_player.GameAnimator : null;
            if (animator == null || _event.Link == null || _event.Link.LinkComponent == null)
            {
                return;
            }
            // Link types other than these three start no task.
            if (_event.Link.LinkComponent.LinkType == eLinkType.Climb)
            {
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskClimb(animator.AnimationTasks(AnimationTaskManager.ELayer.Base), _event.Link);
            }
            else if (_event.Link.LinkComponent.LinkType == eLinkType.JumpDown)
            {
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskJumpDown(animator.AnimationTasks(AnimationTaskManager.ELayer.Base), _event.Link);
            }
            else if (_event.Link.LinkComponent.LinkType == eLinkType.PassOver)
            {
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskRunPassOver(animator.AnimationTasks(AnimationTaskManager.ELayer.Base), _event.Link);
            }
        }

        /// <summary>
        /// The player assassinates from the hideout it hides in: the assassin plays the kill of its hideout (bench,
        /// haystack, rooftop garden) and its target the matching reaction.
        /// </summary>
        private void PlayerMainOnStateChanged(Logic.StateMachines.IStateMachine _stateMachine, Logic.StateMachines.EStateType _from, Logic.StateMachines.EStateType _to)
        {
            // Only the change into stealth assassination counts; the state being left plays no
            // part.
            if (_to != Logic.StateMachines.EStateType.PlayerMain_AssassinationStealth)
            {
                return;
            }
            // The target comes from the payload of that state, which AssassinCharacter.Assassinate
            // fills before it changes state.
            Logic.StateMachines.PlayerMain.AssassinationStealthPayload payload = m_player.StateMachinePlayerMain.TryGetPayload<Logic.StateMachines.PlayerMain.AssassinationStealthPayload>(_to);
            Entities.Character target = payload != null ? payload.Target : null;
            global::Assets.Scripts.Animation.AnimationController instigatorAnimator = m_player.GameAnimator;
            global::Assets.Scripts.Animation.AnimationController targetAnimator = target != null ? target.GameAnimator : null;
            // Each side gets its own task, so both animators are needed; a missing payload or
            // target also stops here.
            if (instigatorAnimator == null || targetAnimator == null)
            {
                return;
            }

            GameObject instigator = m_player.GameObject;
            Vector3 toTarget = target.Position - m_player.Position;
            // Height is dropped so distance and direction are measured on the ground plane.
            toTarget.y = 0.0f;
            float distance = toTarget.magnitude;
            // Scaled to the hideout search range and clamped: with a range of 6, a target 3 away
            // gives 0.5 and one 9 away gives 1.
            float distanceNormalized = Mathf.Clamp01(distance / LogicConstants.HideoutSearchRange);
            global::Assets.Scripts.Animation.AnimationController.Direction direction = DirectionTo(instigator.transform.forward, toTarget);
            AnimationTaskManager instigatorTasks = instigatorAnimator.AnimationTasks(AnimationTaskManager.ELayer.Base);
            AnimationTaskManager targetTasks = targetAnimator.AnimationTasks(AnimationTaskManager.ELayer.Base);

            Entities.HideoutObject hideout = m_player.HiddenInEntityId.GetEntity<Entities.HideoutObject>();
            // The hideout picks the animation pair; the haystack and rooftop garden tasks take
            // only the distance, the bench ones also the normalized distance and direction.
            if (hideout is Entities.Haystack)
            {
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskHayStackKillInstigator(instigatorTasks, instigator, target.GameObject, distance);
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskHayStackKillTarget(targetTasks, instigator, target.GameObject, distance);
            }
            else if (hideout is Entities.RooftopGarden)
            {
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskRooftopGardenKillInstigator(instigatorTasks, instigator, target.GameObject, distance, null);
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskRooftopGardenKillTarget(targetTasks, instigator, target.GameObject, distance);
            }
            else
            {
                // Reached for any other hideout and for none; the target task then gets the
                // hideout as a Bench, null when it is not one.
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskBenchKillInstigator(instigatorTasks, instigator, target.GameObject, distance, distanceNormalized, direction);
                global::Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskBenchKillTarget(targetTasks, instigator, target.GameObject, hideout as Entities.Bench, distance, distanceNormalized, direction);
            }
        }

        /// <summary>
        /// Where the direction lies from the facing, in eighths (front, front right, right... front left).
        /// </summary>
        private static global::Assets.Scripts.Animation.AnimationController.Direction DirectionTo(Vector3 _forward, Vector3 _direction)
        {
            // Each Atan2(x, z) is a yaw measured from +z toward +x, so the difference in degrees
            // is the target's angle from the facing, between -360 and 360.
            float angle = (Mathf.Atan2(_direction.x, _direction.z) - Mathf.Atan2(_forward.x, _forward.z)) * Mathf.Rad2Deg;
            // Rounding to multiples of 45 gives each sector 22.5 degrees either side: facing
            // (0,0,1) and target (1,0,1) give 45 degrees, sector 1.
            int sector = Mathf.RoundToInt(angle / 45.0f);
            // C# % keeps the dividend's sign, so adding 8 and taking % 8 again wraps negatives:
            // -90 degrees is sector -2 and becomes 6, and -340 rounds to -8 and becomes 0. The
            // cast needs the enum's first eight values in this order.
            return (global::Assets.Scripts.Animation.AnimationController.Direction)(((sector % 8) + 8) % 8);
        }

        private void AssassinApproachingTargetOnStateChanged(Logic.StateMachines.IStateMachine _stateMachine, Logic.StateMachines.EStateType _from, Logic.StateMachines.EStateType _to)
        {
        }
        #endregion
    }
}
