/*
 * Adds a This property typed as THis, also covariant, alongside the typed entity.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IStateMachine<out TEntity, out THis> : IUpdateable, ITurnUpdateable, IStateMachine, IStateMachine<TEntity> where TEntity : class
	{
		THis This { get; }
	}
}
