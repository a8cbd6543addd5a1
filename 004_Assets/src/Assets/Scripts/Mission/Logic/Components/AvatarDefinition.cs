/*
 * Exposes the stored entity definition typed as an avatar definition. The getter's as-cast yields
 * null when another kind of definition is stored, and the setter stores the value unchanged.
 */
using static Assets.Scripts.Mission.Definitions.AvatarData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class AvatarDefinition : CharacterDefinition
    {
        public new Assets.Scripts.Mission.Definitions.AvatarData.AvatarDefinition Definition
        {
            get
            {
                return EntityDefinition as Assets.Scripts.Mission.Definitions.AvatarData.AvatarDefinition;
            }
            set
            {
                EntityDefinition = value;
            }
        }
    }
}
