/*
 * Typed read-only view of a single struct stat value.
 */
namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IReadonlyStatValue<T> : IReadonlyStatValueBase where T : struct
	{
		T Value { get; }
	}
}
