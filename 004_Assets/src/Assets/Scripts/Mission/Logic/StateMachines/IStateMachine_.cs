/*
 * Adds typed Entity and Owner; out TEntity makes a machine over a derived class usable as one over
 * its base.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IStateMachine<out TEntity> : IUpdateable, ITurnUpdateable, IStateMachine where TEntity : class
	{
		TEntity Entity { get; }

		TEntity Owner { get; }
	}
}
