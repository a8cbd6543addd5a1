using Mission;

namespace Assets.Scripts.Mission
{
    public partial class MissionPhase
    {
        /// <summary>
        /// Whether the objective is decided as fulfilled.
        /// </summary>
        static bool IsObjectiveFullfilled(IObjectiveBase _objective)
        {
            return _objective.Result == EObjectiveResult.Fulfilled;
        }
    }
}
