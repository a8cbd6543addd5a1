namespace Assets.Scripts.UI.Interfaces
{
	/// <summary>
	/// Contract for managers with an Initialize step and a PurgeManager step.
	/// </summary>
	public interface IManager
	{
		void Initialize();

		void PurgeManager();
	}
}
