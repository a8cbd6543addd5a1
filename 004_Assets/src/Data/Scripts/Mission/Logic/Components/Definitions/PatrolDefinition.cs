using static Assets.Scripts.Mission.Definitions.PatrolData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class PatrolDefinition : Definition
    {
        public IPatrolDefinition Definition
        {
            set
            {
            }
        }
    }
}
