using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A character of the mission: its definition, stats and state machines
    /// </summary>
    public abstract class Character : GameEntity, ICharacterDefinitionCarrier, ICharacterStatsCarrier, ICharacterStateMachinesCarrier, IStateMachinesCarrier
    {
        public CharacterDefinition CharacterDefinition { get; protected set; }

        public CharacterStats CharacterStats { get; protected set; }

        public CharacterStateMachines CharacterStateMachines { get; protected set; }

        public Components.StateMachines StateMachines { get { return CharacterStateMachines; } }
    }
}
