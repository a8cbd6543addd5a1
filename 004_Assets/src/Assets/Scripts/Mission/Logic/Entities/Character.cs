using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A character of the mission: its definition, stats and state machines
    /// </summary>
    public abstract class Character : GameEntity, ICharacterDefinitionCarrier, ICharacterStatsCarrier, ICharacterStateMachinesCarrier, IStateMachinesCarrier
    {
        /// <summary>
        /// The transform of the character's GameObject; null while none is attached.
        /// </summary>
        public UnityEngine.Transform Transform { get { return GameObject != null ? GameObject.transform : null; } }

        /// <summary>
        /// Where a first-person view of the character would be: its head bone when its Animator has one, else its transform.
        /// </summary>
        public UnityEngine.Transform SimulatedFirstPersonTransform
        {
            get
            {
                UnityEngine.Animator animator = GameObject != null ? GameObject.GetComponent<UnityEngine.Animator>() : null;
                return animator != null ? animator.GetBoneTransform(UnityEngine.HumanBodyBones.Head) : Transform;
            }
        }

        /// <summary>
        /// The character as the game entity it is.
        /// </summary>
        public GameEntity SeeGameEntity()
        {
            return this;
        }

        public CharacterDefinition CharacterDefinition { get; protected set; }

        public CharacterStats CharacterStats { get; protected set; }

        public CharacterStateMachines CharacterStateMachines { get; protected set; }

        public Components.StateMachines StateMachines { get { return CharacterStateMachines; } }
    }
}
