using SolraDor.Messenger;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// A message that the mission logic sends to the in-game UI through the logic interface.
    /// </summary>
    public interface ILogicUiEvent : IMessage
    {
    }
}
