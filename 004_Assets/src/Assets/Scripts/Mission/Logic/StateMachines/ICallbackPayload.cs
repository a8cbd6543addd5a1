/*
 * Extends the delay payload with a read-only callback that takes a bool.
 */
using System;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface ICallbackPayload : IDelayPayload, IPayload
	{
		Action<bool> Callback { get; }
	}
}
