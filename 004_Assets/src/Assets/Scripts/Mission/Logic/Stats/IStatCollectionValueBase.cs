namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IStatCollectionValueBase : IReadonlyStatCollectionValueBase, IReadonlyStatValueBase, IStatValueBase
	{
		IStatCollectionValueBase ClearObject();

		IStatCollectionValueBase AddObject(object _value);

		IStatCollectionValueBase RemoveObject(object _value);

		IStatCollectionValueBase SetValueObject(object _value, int _idx);
	}
}
