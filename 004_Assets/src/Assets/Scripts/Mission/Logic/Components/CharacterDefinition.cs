/*
 * Abstract view of the stored entity definition as a character definition; the getter yields null
 * when another kind of definition is stored.
 */
using static Assets.Scripts.Mission.Definitions.CharacterData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public abstract class CharacterDefinition : Definition
    {
        public ICharacterDefinition Definition
        {
            get
            {
                return EntityDefinition as ICharacterDefinition;
            }
            set
            {
                EntityDefinition = value;
            }
        }
    }
}
