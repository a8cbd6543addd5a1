using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Whether an interactable object can be interacted with.
    /// </summary>
    public class ObjectInteraction : StateMachineBase<InteractableMissionObject, ObjectInteraction>
    {
        public ObjectInteraction()
        {
            AddState(EStateType.Object_Enabled);
            AddState(EStateType.Object_Disabled);
            InitialState = EStateType.Object_Enabled;
        }
    }
}
