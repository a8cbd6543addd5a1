/*
 * Extension methods that let callers start animation tasks on an AnimationTaskManager. Each
 * builder fills a task's Parameters with the manager's AnimationController and the caller's
 * values, constructs the task and passes it to AddAnimationTask, which cancels what runs on that
 * task's layer. The move builders first look at the Base layer's running task; if it is an
 * unfinished move task of the matching kind, they hand it the new path instead of starting over.
 * The player move overloads chain down to one that takes an absolute speed, and the hideout kill
 * builders share two private helpers that fill the shared hideout Parameters types.
 */
using AcierProtocol;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using Assets.Scripts.Mission.Logic.Entities;
using Messenger = SolraDor.Messenger;
using Mathf = UnityEngine.Mathf;
using Random = UnityEngine.Random;
using UnityEngine;

namespace Assets.Scripts.Animation.Tasks
{
	public static class AnimationTaskManagerExtensions
	{
		public static void CreateAnimationTaskMoveToForcePlay(this AnimationTaskManager _animationTaskManager,
			NavMeshPath _path, float _speed)
		{
		}

		public static void CreateAnimationTaskMoveTo(this AnimationTaskManager _animationTaskManager,
			Messenger.MoveToEvent _eventMoveTo)
		{
		}

		public static void CreateAnimationTaskMoveTo(this AnimationTaskManager _animationTaskManager, NavMeshPath _path,
			float _speed)
		{
			// Forwards with reset-agent-on-cancel on and the idle-after policy Yes; the longer
			// overload's defaults add acceleration on and a stopping distance of float.MaxValue.
			_animationTaskManager.CreateAnimationTaskMoveTo(_path, _speed, true, EStartIdleAnimAfterTaskPolicy.Yes);
		}

		/// <summary>
		/// A character (an NPC) follows the path at the speed: its running move task takes the new path, else a new
		/// one starts.
		/// </summary>
		public static void CreateAnimationTaskMoveTo(this AnimationTaskManager _animationTaskManager, NavMeshPath _path,
			float _speed, bool _resetAgentOnCancel, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy,
			bool _accelerate = true, float _stoppingDistanceSq = float.MaxValue)
		{
			// The as cast yields null when the Base layer is empty or runs another kind of task.
			AnimationTaskMoveTo running = _animationTaskManager.CurrentTask(AnimationTaskManager.ELayer.Base) as AnimationTaskMoveTo;
			// A finished task still sits at the head until the manager's next OnUpdate removes it,
			// so it is not reused and a new task is built instead.
			if (running != null && !running.IsFinished)
			{
				// Updating in place keeps the running animation and raises no exit or enter events
				// through the manager.
				running.OnUpdateTarget(_path, _speed, _resetAgentOnCancel, _startIdleWhenFinishedPolicy, _accelerate, _stoppingDistanceSq);
				return;
			}
			// Every value, including the defaults, is copied into a fresh Parameters, so the new
			// task starts with exactly the settings the running one would have received.
			AnimationTaskMoveTo.Parameters parameters = new AnimationTaskMoveTo.Parameters();
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.Path = _path;
			parameters.Speed = _speed;
			parameters.ResetAgentOnCancel = _resetAgentOnCancel;
			parameters.StartIdleWhenFinishedPolicy = _startIdleWhenFinishedPolicy;
			parameters.Accelerate = _accelerate;
			parameters.StoppingDistanceSq = _stoppingDistanceSq;
			_animationTaskManager.AddAnimationTask(new AnimationTaskMoveTo(parameters));
		}

		/// <summary>
		/// The player follows the path of the move event (at its speed factor, turning to its facing direction at the
		/// end if it has one).
		/// </summary>
		public static void CreateAnimationTaskPlayerMoveTo(this AnimationTaskManager _animationTaskManager,
			Messenger.MoveToEvent _eventMoveTo)
		{
			// Only an event with facing enabled passes its facing direction; otherwise the chain
			// below turns facing off and uses Vector3.zero.
			if (_eventMoveTo.EnableFacing)
			{
				// The reset, idle-policy and stopping-distance values here match the ones the
				// short overloads forward, so the two branches differ only in facing.
				_animationTaskManager.CreateAnimationTaskPlayerMoveTo(_eventMoveTo.Path, _eventMoveTo.SpeedFactor, true,
					EStartIdleAnimAfterTaskPolicy.Yes, float.MaxValue, true, _eventMoveTo.FacingDirection);
			}
			else
			{
				_animationTaskManager.CreateAnimationTaskPlayerMoveTo(_eventMoveTo.Path, _eventMoveTo.SpeedFactor);
			}
		}

		public static void CreateAnimationTaskPlayerMoveTo(this AnimationTaskManager _animationTaskManager,
			NavMeshPath _path, float _speedFactor)
		{
			_animationTaskManager.CreateAnimationTaskPlayerMoveTo(_path, _speedFactor, true);
		}

		public static void CreateAnimationTaskPlayerMoveTo(this AnimationTaskManager _animationTaskManager,
			NavMeshPath _path, float _speedFactor, bool _resetAgentOnCancel)
		{
			// Facing off with a zero direction, the idle-after policy Yes and a stopping distance
			// of float.MaxValue.
			_animationTaskManager.CreateAnimationTaskPlayerMoveTo(_path, _speedFactor, _resetAgentOnCancel,
				EStartIdleAnimAfterTaskPolicy.Yes, float.MaxValue, false, Vector3.zero);
		}

		/// <summary>
		/// The speed factor scales the player's run speed (a factor of 0 or less runs at it).
		/// </summary>
		public static void CreateAnimationTaskPlayerMoveTo(this AnimationTaskManager _animationTaskManager,
			NavMeshPath _path, float _speedFactor, bool _resetAgentOnCancel,
			EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy, float _stoppingDistanceSq, bool _enableFacing,
			Vector3 _facingDirection)
		{
			// Example: a factor of 0.5 gives half the run speed and 2 gives double; a factor of 0
			// or -1 falls back to 1, the plain run speed.
			float speed = MovementSpeedUtil.MovementSpeedToFloat(EMovementSpeed.Run) * (_speedFactor > 0f ? _speedFactor : 1f);
			// The absolute speed is passed last, to the overload that takes it instead of a
			// factor.
			_animationTaskManager.CreateAnimationTaskPlayerMoveTo(_path, _resetAgentOnCancel, _startIdleWhenFinishedPolicy,
				_stoppingDistanceSq, _enableFacing, _facingDirection, speed);
		}

		/// <summary>
		/// A running move task of the player takes the new path; else a new one starts.
		/// </summary>
		public static void CreateAnimationTaskPlayerMoveTo(this AnimationTaskManager _animationTaskManager,
			NavMeshPath _path, bool _resetAgentOnCancel, EStartIdleAnimAfterTaskPolicy _startIdleWhenFinishedPolicy,
			float _stoppingDistanceSq, bool _enableFacing, Vector3 _facingDirection, float _speed)
		{
			// The same reuse as the NPC move: an unfinished player move task on the Base layer
			// takes the new path, speed, facing and policies.
			AnimationTaskPlayerMoveTo running = _animationTaskManager.CurrentTask(AnimationTaskManager.ELayer.Base) as AnimationTaskPlayerMoveTo;
			if (running != null && !running.IsFinished)
			{
				running.OnUpdateTarget(_path, _speed, _enableFacing, _facingDirection, _resetAgentOnCancel,
					_startIdleWhenFinishedPolicy, _stoppingDistanceSq);
				return;
			}
			AnimationTaskPlayerMoveTo.Parameters parameters = new AnimationTaskPlayerMoveTo.Parameters();
			// Unlike the NPC parameters, no acceleration flag is set, while facing and its
			// direction are.
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.Path = _path;
			parameters.Speed = _speed;
			parameters.ResetAgentOnCancel = _resetAgentOnCancel;
			parameters.StartIdleWhenFinishedPolicy = _startIdleWhenFinishedPolicy;
			parameters.StoppingDistanceSq = _stoppingDistanceSq;
			parameters.EnableFacing = _enableFacing;
			parameters.FacingDirection = _facingDirection;
			_animationTaskManager.AddAnimationTask(new AnimationTaskPlayerMoveTo(parameters));
		}

		/// <summary>
		/// The character climbs the off-mesh link.
		/// </summary>
		public static void CreateAnimationTaskClimb(this AnimationTaskManager _animationTaskManager,
			Assets.Scripts.Mission.Logic.Entities.OffMeshLinkEntity _link)
		{
			// The climb, jump-down and run-over builders differ only in the task type; each gets
			// the link entity and replaces whatever runs on the new task's layer.
			AnimationTaskClimb.Parameters parameters = new AnimationTaskClimb.Parameters();
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.OffMeshLink = _link;
			_animationTaskManager.AddAnimationTask(new AnimationTaskClimb(parameters));
		}

		/// <summary>
		/// The character jumps down the off-mesh link.
		/// </summary>
		public static void CreateAnimationTaskJumpDown(this AnimationTaskManager _animationTaskManager,
			Assets.Scripts.Mission.Logic.Entities.OffMeshLinkEntity _link)
		{
			AnimationTaskJumpDown.Parameters parameters = new AnimationTaskJumpDown.Parameters();
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.OffMeshLink = _link;
			// AnimationTaskJumpDown.Parameters sets its own task type in its constructor, so this
			// builder needs none.
			_animationTaskManager.AddAnimationTask(new AnimationTaskJumpDown(parameters));
		}

		/// <summary>
		/// The character runs over the obstacle of the off-mesh link.
		/// </summary>
		public static void CreateAnimationTaskRunPassOver(this AnimationTaskManager _animationTaskManager,
			Assets.Scripts.Mission.Logic.Entities.OffMeshLinkEntity _link)
		{
			AnimationTaskRunPassOver.Parameters parameters = new AnimationTaskRunPassOver.Parameters();
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.OffMeshLink = _link;
			_animationTaskManager.AddAnimationTask(new AnimationTaskRunPassOver(parameters));
		}

		public static void CreateAnimationTaskIdleForcePlay(this AnimationTaskManager _animationTaskManager)
		{
		}

		public static void CreateAnimationTaskIdleForcePlay(this AnimationTaskManager _animationTaskManager,
			IdleType _idleType)
		{
		}

		public static void CreateAnimationTaskIdle(this AnimationTaskManager _animationTaskManager,
			bool _startWithCrossfade = false)
		{
		}

		public static void CreateAnimationTaskBenchIdle(this AnimationTaskManager _animationTaskManager)
		{
		}

		public static void CreateAnimationTaskNpcBenchIdle(this AnimationTaskManager _animationTaskManager,
			Bench.Seat _seat)
		{
		}

		public static void CreateAnimationTaskRooftopGardenIdle(this AnimationTaskManager _animationTaskManager)
		{
		}

		public static void CreateAnimationTaskHayStackIdle(this AnimationTaskManager _animationTaskManager)
		{
		}

		public static void CreateAnimationTaskBenchKillInstigator(this AnimationTaskManager _animationTaskManager,
			GameObject _instigator, GameObject _target, float _distanceToTarget,
			float _distanceToTargetNormalized, AnimationController.Direction _direction)
		{
			// The instigator and target objects, both distances and the direction pass through
			// unchanged.
			AnimationTaskBenchKillInstigator.Parameters parameters = new AnimationTaskBenchKillInstigator.Parameters();
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.Instigator = _instigator;
			parameters.Target = _target;
			parameters.DistanceToTarget = _distanceToTarget;
			parameters.DistanceToTargetNormalized = _distanceToTargetNormalized;
			parameters.Direction = _direction;
			_animationTaskManager.AddAnimationTask(new AnimationTaskBenchKillInstigator(parameters));
		}

		public static void CreateAnimationTaskBenchKillTarget(this AnimationTaskManager _animationTaskManager,
			GameObject _instigator, GameObject _target, Bench _bench, float _distanceToTarget,
			float _distanceToTargetNormalized, AnimationController.Direction _direction)
		{
			// As for the instigator, plus the bench itself.
			AnimationTaskBenchKillTarget.Parameters parameters = new AnimationTaskBenchKillTarget.Parameters();
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.Bench = _bench;
			parameters.Instigator = _instigator;
			parameters.Target = _target;
			parameters.DistanceToTarget = _distanceToTarget;
			parameters.DistanceToTargetNormalized = _distanceToTargetNormalized;
			parameters.Direction = _direction;
			_animationTaskManager.AddAnimationTask(new AnimationTaskBenchKillTarget(parameters));
		}

		public static void CreateAnimationTaskHayStackKillInstigator(this AnimationTaskManager _animationTaskManager,
			GameObject _instigator, GameObject _target, float _distanceHayStackToTarget)
		{
			// Haystack kills take their task type from the haystack class and pass no locator.
			_animationTaskManager.AddAnimationTask(new AnimationTaskHayStackKillInstigator(
				HideoutKillInstigatorParameters(_animationTaskManager, AnimationTaskHayStackKillInstigator.sTaskType, _instigator, _target, _distanceHayStackToTarget, null)));
		}

		public static void CreateAnimationTaskHayStackKillTarget(this AnimationTaskManager _animationTaskManager,
			GameObject _instigator, GameObject _target, float _distanceHayStackToTarget)
		{
			_animationTaskManager.AddAnimationTask(new AnimationTaskHayStackKillTarget(
				HideoutKillTargetParameters(_animationTaskManager, AnimationTaskHayStackKillTarget.sTaskType, _instigator, _target, _distanceHayStackToTarget)));
		}

		public static void CreateAnimationTaskRooftopGardenKillInstigator(
			this AnimationTaskManager _animationTaskManager, GameObject _instigator, GameObject _target,
			float _distanceRooftopGardenToTarget, Locator _locator)
		{
			// Rooftop garden kills name their task types from the enum and, on the instigator
			// side, pass the caller's locator.
			_animationTaskManager.AddAnimationTask(new AnimationTaskRooftopGardenKillInstigator(
				HideoutKillInstigatorParameters(_animationTaskManager, AnimationTaskType.RooftopGardenKillInstigator, _instigator, _target, _distanceRooftopGardenToTarget, _locator)));
		}

		public static void CreateAnimationTaskRooftopGardenKillTarget(this AnimationTaskManager _animationTaskManager,
			GameObject _instigator, GameObject _target, float _distanceRooftopGardenToTarget)
		{
			_animationTaskManager.AddAnimationTask(new AnimationTaskRooftopGardenKillTarget(
				HideoutKillTargetParameters(_animationTaskManager, AnimationTaskType.RooftopGardenKillTarget, _instigator, _target, _distanceRooftopGardenToTarget)));
		}

		/// <summary>
		/// The task type is set here because the hideout base task reads it from the parameters,
		/// both for the type it reports and for the name of its one animation state; the locator
		/// may be null, as the haystack builder passes.
		/// </summary>
		private static AnimationTaskHideoutKillInstigatorBase.Parameters HideoutKillInstigatorParameters(AnimationTaskManager _animationTaskManager,
			AnimationTaskType _taskType, GameObject _instigator, GameObject _target, float _distanceHideoutToTarget, Locator _locator)
		{
			AnimationTaskHideoutKillInstigatorBase.Parameters parameters = new AnimationTaskHideoutKillInstigatorBase.Parameters();
			parameters.AnimationTaskType = _taskType;
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.Instigator = _instigator;
			parameters.Target = _target;
			parameters.DistanceHideoutToTarget = _distanceHideoutToTarget;
			parameters.Locator = _locator;
			return parameters;
		}

		private static AnimationTaskHideoutKillTargetBase.Parameters HideoutKillTargetParameters(AnimationTaskManager _animationTaskManager,
			AnimationTaskType _taskType, GameObject _instigator, GameObject _target, float _distanceHideoutToTarget)
		{
			// The same as the instigator helper without a locator, since the target parameters
			// have none.
			AnimationTaskHideoutKillTargetBase.Parameters parameters = new AnimationTaskHideoutKillTargetBase.Parameters();
			parameters.AnimationTaskType = _taskType;
			parameters.AnimationController = _animationTaskManager.AnimationController;
			parameters.Instigator = _instigator;
			parameters.Target = _target;
			parameters.DistanceHideoutToTarget = _distanceHideoutToTarget;
			return parameters;
		}

		public static void CreateAnimationTaskThrowSmokeBomb(this AnimationTaskManager _animationTaskManager)
		{
		}

		public static void CreateAnimationTaskThrowCoins(this AnimationTaskManager _animationTaskManager,
			IPositionProvider _targetDirection)
		{
		}

		public static void CreateAnimationTaskSplinterBomb(this AnimationTaskManager _animationTaskManager,
			IPositionProvider _targetDirection)
		{
		}

		public static void CreateAnimationTaskFanOfKnives(this AnimationTaskManager _animationTaskManager,
			EntityId _targetEntityId)
		{
		}

		private static void AddGetHit(AnimationTaskManager _animationTaskManager, AttackMeleeType _attackType)
		{
		}

		private static void AddNpcTurning(AnimationTaskManager _animationTaskManager, EntityId _targetId,
			AnimationTaskNpcTurning.TurnAccuracy _turnAccuracy)
		{
		}

		private static void AddNpcTurning(AnimationTaskManager _animationTaskManager, Vector3 _lookAtPos,
			AnimationTaskNpcTurning.TurnAccuracy _turnAccuracy)
		{
		}

		private static void AddNpcTurning(AnimationTaskManager _animationTaskManager, float _targetAngle,
			AnimationTaskNpcTurning.TurnAccuracy _turnAccuracy)
		{
		}
	}
}
