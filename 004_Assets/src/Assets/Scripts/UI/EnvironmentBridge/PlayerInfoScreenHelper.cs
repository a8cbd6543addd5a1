using Assets.Scripts.UI.Utils;

namespace Assets.Scripts.UI.EnvironmentBridge
{
    /// <summary>Holds the player's information handler for the hub's screens.</summary>
    public class PlayerInfoScreenHelper : BehaviourSingleton<PlayerInfoScreenHelper>
    {
        public PlayerInfoHandler _PlayerInfoHandler;

        public void Create()
        {
            _PlayerInfoHandler = PlayerInfoHandler.Create();
        }
    }
}
