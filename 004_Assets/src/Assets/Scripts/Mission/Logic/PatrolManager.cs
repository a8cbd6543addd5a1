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
        /// The patrol whose formation the entity is a member of, or null
        /// </summary>
        public static Patrol GetPatrolOf(EntityId _entityId)
        {
            foreach (Patrol patrol in s_Patrols)
            {
                if (patrol.Formation != null && patrol.Formation.Contains(_entityId))
                {
                    return patrol;
                }
            }
            return null;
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
