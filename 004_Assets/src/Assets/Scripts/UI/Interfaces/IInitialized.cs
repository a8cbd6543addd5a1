namespace Assets.Scripts.UI.Interfaces
{
	/// <summary>
	/// Contract for objects that are set up with Initialize and reset with Clear.
	/// </summary>
	public interface IInitialized
	{
		void Initialize();

		void Clear();
	}
}
