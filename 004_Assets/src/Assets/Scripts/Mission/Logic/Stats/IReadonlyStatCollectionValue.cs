/*
 * Typed read-only view of a collection stat: membership test, indexed read and an array of the
 * values.
 */
namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IReadonlyStatCollectionValue<T> : IReadonlyStatCollectionValueBase, IReadonlyStatValueBase where T : struct
	{
		bool Contains(T _value);

		T GetValue(int _idx);

		T[] GetValuesCopy();
	}
}
