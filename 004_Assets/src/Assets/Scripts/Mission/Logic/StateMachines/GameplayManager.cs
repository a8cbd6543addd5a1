/*
 * Holds one shared GameController, created once and reachable from anywhere.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
    public static class GameplayManager
    {
        public static readonly GameController GameControllerRef = new GameController();
    }
}
