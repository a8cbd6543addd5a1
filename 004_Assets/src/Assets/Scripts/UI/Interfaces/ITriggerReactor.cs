namespace Assets.Scripts.UI.Interfaces
{
	/// <summary>
	/// Contract for objects that respond to a trigger through HandleTrigger, which takes no
	/// arguments.
	/// </summary>
	public interface ITriggerReactor
	{
		void HandleTrigger();
	}
}
