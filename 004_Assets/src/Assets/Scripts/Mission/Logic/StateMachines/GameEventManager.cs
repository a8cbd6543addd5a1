using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Raises the game's numbered events (e.g. the player's alert level changed) to their listeners.
    /// </summary>
    public static class GameEventManager
    {
        public static event Action<int, object[]> EventRaised;

        public static void RaiseEvent(int _eventId, params object[] _args)
        {
            if (EventRaised != null)
            {
                EventRaised(_eventId, _args);
            }
        }
    }
}
