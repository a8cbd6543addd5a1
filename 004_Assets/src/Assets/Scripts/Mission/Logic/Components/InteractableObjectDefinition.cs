/*
 * Typed view of the stored entity definition as an interactable object definition; the as-cast
 * gives null when another kind of definition is stored.
 */
using static Assets.Scripts.Mission.Definitions.InteractableObjectData;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class InteractableObjectDefinition : Definition
    {
        public IInteractableObjectDefinition Definition
        {
            get
            {
                return EntityDefinition as IInteractableObjectDefinition;
            }
            set
            {
                EntityDefinition = value;
            }
        }
    }
}
