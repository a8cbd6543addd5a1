/*
 * Describes payload for a delayed state change: next and cancellation states, an immediate-change
 * flag, a finished action, and read-only active and canceled status.
 */
using System;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IDelayPayload : IPayload
	{
		EStateType NextState { get; set; }
		EStateType CancelationState { get; set; }
		bool ImmediateStateChange { get; set; }
		Action FinishedAction { get; set; }
		bool IsActive { get; }
		bool HasBeenCanceled { get; }
	}
}
