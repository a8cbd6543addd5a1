using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The patrols of the mission
    /// </summary>
    public static class PatrolManager
    {
        private static readonly BBList<Patrol> s_Patrols = new BBList<Patrol>();

        public static void Register(Patrol _patrol)
        {
            if (_patrol != null && !s_Patrols.Contains(_patrol))
            {
                s_Patrols.Add(_patrol);
            }
        }

        public static void Unregister(Patrol _patrol)
        {
            s_Patrols.Remove(_patrol);
        }

        /// <summary>
        /// Starts the mission with no patrol
        /// </summary>
        public static void Initialize()
        {
            s_Patrols.Clear();
        }
    }
}
