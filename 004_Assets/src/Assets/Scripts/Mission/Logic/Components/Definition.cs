/*
 * Keeps an entity's definition in one field, which the typed definition subclasses read and write
 * through casts.
 */
using static Assets.Scripts.Mission.Definitions.EntityData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public abstract class Definition : Component
    {
        IEntityDefinition m_EntityDefinition;

        public IEntityDefinition EntityDefinition
        {
            get
            {
                return m_EntityDefinition;
            }
            set
            {
                m_EntityDefinition = value;
            }
        }
    }
}
