using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A hired assassin that fights beside the player, driven by its own state machines
    /// </summary>
    public class HirelingCharacter : AssassinCharacter, IHirelingCharacterStateMachinesCarrier
    {
        public HirelingCharacterStateMachines HirelingCharacterStateMachines { private set; get; }

        public HirelingCharacter()
        {
            HirelingCharacterStateMachines = new HirelingCharacterStateMachines();
            SetStateMachines(HirelingCharacterStateMachines);
        }

        public override AssassinInteraction AssassinInteraction { protected set; get; }
    }
}
