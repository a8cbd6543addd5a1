/*
 * Typed view of the stored entity definition as a projectile definition; the as-cast gives null
 * for any other kind of definition.
 */
using static Assets.Scripts.Mission.Definitions.ProjectileData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class ProjectileDefinition : Definition
    {
        public IProjectileDefinition Definition
        {
            get
            {
                return EntityDefinition as IProjectileDefinition;
            }
            set
            {
                EntityDefinition = value;
            }
        }
    }
}
