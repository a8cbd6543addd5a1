/*
 * Extends the delay payload with a settable Func<bool> predicate.
 */
using System;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IPredicatePayload : IDelayPayload, IPayload
	{
		Func<bool> Predicate { get; set; }
	}
}
