using System.Collections.Generic;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.StateMachines;
using SolraDor.Messenger;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// What the hotspot managers ask of an enemy they place in the level (an NPC spawned on a bench): its placement,
    /// data definition, faction, reactions, events and the items it carries.
    /// </summary>
    public partial class EnemyCharacter
    {
        #region Types

        /// <summary>
        /// The reactions an enemy can be forced into.
        /// </summary>
        public enum EnemyReactionState
        {
            KnockedOut
        }

        /// <summary>
        /// The enemy's reactions to what befalls it: its condition machine, which plays a forced reaction as the
        /// condition it stands for.
        /// </summary>
        public class EnemyReactionStateMachine : CharacterCondition
        {
            /// <summary> The type the enemy's state machines keep it under. </summary>
            public const EStateMachineType Tag = EStateMachineType.CharacterCondition;

            /// <summary>
            /// Puts the enemy in the reaction at once, whatever its current condition; false when it cannot be.
            /// </summary>
            public bool ForceState(EnemyReactionState _state)
            {
                switch (_state)
                {
                    case EnemyReactionState.KnockedOut:
                        return ChangeStateForced(EStateType.CharacterCondition_Knockdowned);
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// What kind of character the enemy is, as the items it carries see it.
        /// </summary>
        public class EnemyCharacterType
        {
            /// <summary> The healing item the enemy carries; null when it carries none. </summary>
            public HealingItem HPTag { get; set; }
        }

        /// <summary>
        /// A healing item by its tag.
        /// </summary>
        public class HealingItem
        {
            public string HPTag { get; set; }
        }

        /// <summary>
        /// The items the enemy carries, by tag.
        /// </summary>
        public class EnemyStore
        {
            private readonly List<string> m_itemTags = new List<string>();

            public IList<string> ItemTags
            {
                get { return m_itemTags.AsReadOnly(); }
            }

            public void AddItemByTag(string _tag)
            {
                if (!string.IsNullOrEmpty(_tag))
                {
                    m_itemTags.Add(_tag);
                }
            }
        }

        #endregion

        #region Instance Variables
        private readonly EnemyCharacterType m_characterType = new EnemyCharacterType();
        private readonly EnemyStore m_storeComponent = new EnemyStore();
        #endregion

        #region Instance Properties

        /// <summary>
        /// The data definition the enemy is made from (its definition component's).
        /// </summary>
        public new NpcData.NpcDefinition Definition
        {
            get { return NpcDefinition != null ? NpcDefinition.Definition as NpcData.NpcDefinition : null; }
        }

        /// <summary>
        /// The guards fight the player; every other category of NPC is a civilian.
        /// </summary>
        public EnemyFaction Faction
        {
            get
            {
                NpcData.NpcDefinition definition = Definition;
                return definition != null && definition.Category == AcierProtocol.ENpcCategory.Enemy_ENpcCategory ? EnemyFaction.Guard : EnemyFaction.Civilian;
            }
        }

        public EnemyCharacterType CharacterType
        {
            get { return m_characterType; }
        }

        public EnemyStore StoreComponent
        {
            get { return m_storeComponent; }
        }

        /// <summary>
        /// Where the enemy's events are queued.
        /// </summary>
        public EventManager EventManager
        {
            get { return EventManager.Instance(); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Puts the enemy at the position, facing the direction.
        /// </summary>
        public void Place(Vector3 _position, Vector3 _forward)
        {
            Position = _position;
            if (_forward.sqrMagnitude > 0f)
            {
                Rotation = Quaternion.LookRotation(_forward);
            }
        }

        public bool IsInvalid()
        {
            return !IsValid;
        }

        /// <summary>
        /// An actor of its own: a definition the map generator never places at random (no weight) stands for one
        /// unique character.
        /// </summary>
        public bool IsPersonalized()
        {
            NpcData.NpcDefinition definition = Definition;
            return definition != null && definition.MapWeight <= 0;
        }

        /// <summary>
        /// The enemy's state machine of the type, as T; null when it has none.
        /// </summary>
        public T GetStateMachine<T>(EStateMachineType _type) where T : class, IStateMachine
        {
            return EnemyCharacterStateMachines != null ? EnemyCharacterStateMachines.GetStateMachine<T>(_type) : null;
        }

        #endregion
    }
}
