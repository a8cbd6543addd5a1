/*
 * Adds animation-event listening to a state machine over a game entity: listening starts for a
 * task type, animator event type and layer, and can be stopped.
 */
using System;
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IStateMachineAnimListening<out TEntity> : IAnimatorEventListener, IUpdateable, ITurnUpdateable, IStateMachine, IStateMachine<TEntity> where TEntity : class, IGameEntity
	{
		Action StartAnimationListening(AnimationTaskType _taskType, AnimatorEventType _animatorEventType, AnimationTaskManager.ELayer _layer, Action<bool> _delayStateAction);

		void StopAnimationListening();
	}
}
