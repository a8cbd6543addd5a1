/*
 * Typed view of the stored entity definition as a static object definition; the getter returns
 * null for any other kind of definition.
 */
using static Assets.Scripts.Mission.Definitions.StaticObjectData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class StaticObjectDefinition : Definition
    {
        public IStaticObjectDefinition Definition
        {
            get
            {
                return EntityDefinition as IStaticObjectDefinition;
            }
            set
            {
                EntityDefinition = value;
            }
        }
    }
}
