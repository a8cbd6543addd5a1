/*
 * Lists the queues a support request can be filed under.
 */
namespace Assets.Scripts.Network.Support
{
	public enum ESupportQueue
	{
		Account,
		Bug,
		Question,
		Payment,
		Report,
		Other
	}
}
