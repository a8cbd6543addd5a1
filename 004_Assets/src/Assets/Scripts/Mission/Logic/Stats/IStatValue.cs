namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IStatValue<T> : IReadonlyStatValueBase, IStatValueBase, IReadonlyStatValue<T> where T : struct
	{
		new T Value { get; set; }
	}
}
