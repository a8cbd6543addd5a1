/*
 * Receives one native store message per call as a JSON string.
 */
namespace Assets.Scripts.Network.Shop
{
	public interface INativeShopMessageHandler
	{
		void OnNativeShopMessage(string _jsonMessage);
	}
}
