using System;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The logic's persistent systems that live through the whole mission and are told of each new turn
    /// </summary>
    public static class Persistables
    {
        private static readonly BBList<Action> s_TurnUpdates = new BBList<Action>();

        public static void Register(Action _turnUpdate)
        {
            if (_turnUpdate != null && !s_TurnUpdates.Contains(_turnUpdate))
            {
                s_TurnUpdates.Add(_turnUpdate);
            }
        }

        public static void Unregister(Action _turnUpdate)
        {
            s_TurnUpdates.Remove(_turnUpdate);
        }

        public static void TurnUpdate()
        {
            Action[] turnUpdates = s_TurnUpdates.ToArray();
            foreach (Action turnUpdate in turnUpdates)
            {
                turnUpdate();
            }
        }
    }
}
