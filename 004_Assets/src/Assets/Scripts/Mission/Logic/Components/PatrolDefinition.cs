/*
 * Typed view of the stored entity definition as a patrol definition; the getter returns null when
 * another kind of definition is stored.
 */
using static Assets.Scripts.Mission.Definitions.PatrolData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class PatrolDefinition : Definition
    {
        public IPatrolDefinition Definition
        {
            get
            {
                return EntityDefinition as IPatrolDefinition;
            }
            set
            {
                EntityDefinition = value;
            }
        }
    }
}
