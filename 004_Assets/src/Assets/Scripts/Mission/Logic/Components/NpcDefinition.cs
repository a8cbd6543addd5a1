/*
 * Narrows the character definition to an NPC definition by hiding the inherited Definition; both
 * properties read and write the same stored field.
 */
using static Assets.Scripts.Mission.Definitions.NpcData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class NpcDefinition : CharacterDefinition
    {
        public new INpcDefinition Definition
        {
            get
            {
                return EntityDefinition as INpcDefinition;
            }
            set
            {
                EntityDefinition = value;
            }
        }
    }
}
