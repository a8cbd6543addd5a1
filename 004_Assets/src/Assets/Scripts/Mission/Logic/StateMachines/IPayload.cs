/*
 * Base of the payload interfaces in this namespace, requiring only Reset.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
	public interface IPayload
	{
		void Reset();
	}
}
