/*
 * Contract for a state machine: it reports its type, current, scheduled and initial states and its
 * entity, answers state and transition queries, changes state immediately or by schedule, plain or
 * forced, and hands out typed payloads. It is updatable and turn-updatable, with attach, detach
 * and registration hooks.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IStateMachine : IUpdateable, ITurnUpdateable
	{
		EStateMachineType Type { get; }

		EStateType CurrentStateType { get; }

		EStateType ScheduledStateType { get; }

		EStateType InitialState { get; }

		IEntity EntityBase { get; }

		IPayload CurrentStatePayload { get; }

		bool HasState(EStateType _type);

		bool HasTransition(EStateType _from, EStateType _to);

		bool HasRegularTransition(EStateType _from, EStateType _to);

		bool IsCurrentOrScheduled(EStateType _stateType);

		bool ScheduleStateChange(EStateType _stateType);

		bool ScheduleStateChangeForced(EStateType _stateType);

		bool ChangeState(EStateType _stateType);

		bool ChangeStateForced(EStateType _stateType);

		/// <summary>
		/// Unlike the enum overloads, takes a state object and an untyped payload that defaults to
		/// null.
		/// </summary>
		bool ChangeState(IState _state, object _payload = null);

		TPayload GetPayload<TPayload>(EStateType _type) where TPayload : class, IPayload;

		TPayload TryGetPayload<TPayload>(EStateType _type) where TPayload : class, IPayload;

		void Attach();

		/// <summary>
		/// Attaches the machine to <paramref name="_owner"/> if it is of the machine's owner type; false if it is not.
		/// </summary>
		bool AttachTo(object _owner);

		void Detach();

		void OnRegistered();

		void OnUnregistered();
	}
}
