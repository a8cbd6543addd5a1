using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IStatCollectionValue<T> : IReadonlyStatCollectionValueBase, IStatCollectionValueBase, IReadonlyStatValueBase, IStatValueBase, IReadonlyStatCollectionValue<T> where T : struct
	{
		IStatCollectionValue<T> Clear();

		IStatCollectionValue<T> Add(T _value);

		IStatCollectionValue<T> Add(IList<T> _values);

		IStatCollectionValue<T> Remove(T _value);

		IStatCollectionValue<T> SetValue(T _value, int _idx);
	}
}
