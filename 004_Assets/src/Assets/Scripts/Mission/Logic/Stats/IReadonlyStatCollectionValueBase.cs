/*
 * Untyped read-only view of a collection stat, with object-based membership, indexed read and a
 * count.
 */
namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IReadonlyStatCollectionValueBase : IReadonlyStatValueBase
	{
		bool ContainsObject(object _value);

		object GetValueObject(int _idx);

		int Count { get; }
	}
}
