using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.States;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A character of the mission: its definition, stats and state machines
    /// </summary>
    public abstract class Character : GameEntity, ICharacterDefinitionCarrier, ICharacterStatsCarrier, ICharacterStateMachinesCarrier, IStateMachinesCarrier, ICheckedGameEntity
    {
        /// <summary>
        /// The transform of the character's GameObject; null while none is attached.
        /// </summary>
        public UnityEngine.Transform Transform { get { return GameObject != null ? GameObject.transform : null; } }

        /// <summary>
        /// The character's frame in the world: its position, its forward and its right direction.
        /// </summary>
        public CraftDesc Craft { get { return new CraftDesc(Transform); } }

        /// <summary>
        /// The character's body as physics sees it (its capsule's height).
        /// </summary>
        public CharacterPhysics Physics { get { return new CharacterPhysics(GameObject != null ? GameObject.GetComponent<UnityEngine.CapsuleCollider>() : null); } }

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
        /// Whether the character's vitality is dead.
        /// </summary>
        public bool IsDead
        {
            get
            {
                var carrier = this as ICharacterVitalityCarrierEntity;
                var vitality = carrier != null && carrier.CharacterVitalityCarrier != null ? carrier.CharacterVitalityCarrier.CharacterVitality : null;
                return vitality != null && vitality.CurrentStateType == EStateType.Character_Dead;
            }
        }

        /// <summary>
        /// The character's vitality state machine (alive, immortal, dead); null when it has none
        /// </summary>
        public IStateMachine StateMachine
        {
            get
            {
                var carrier = this as ICharacterVitalityCarrierEntity;
                return carrier != null && carrier.CharacterVitalityCarrier != null ? carrier.CharacterVitalityCarrier.CharacterVitality : null;
            }
        }

        /// <summary>
        /// The state of the character's vitality (Invalid without one)
        /// </summary>
        public EStateType State
        {
            get { return StateMachine != null ? StateMachine.CurrentStateType : EStateType.Invalid; }
        }

        /// <summary>
        /// The character's health (its Character_Conflict_Health stat): damage lowers it, at 0 the character dies
        /// </summary>
        public float Health { get; set; }

        /// <summary>
        /// Whether effects may still hurt the character: until it is dead
        /// </summary>
        public bool CanBeDamaged
        {
            get { return !IsDead; }
        }

        /// <summary>
        /// The character's condition state machine (normal, knocked down, stunned, confused...); null when it has none
        /// </summary>
        private CharacterCondition Condition
        {
            get
            {
                var carrier = CharacterStateMachines as ICharacterConditionCarrier;
                return carrier != null ? carrier.CharacterCondition : null;
            }
        }

        /// <summary>
        /// The character's awareness of the player (an aware NPC's); null when it has none
        /// </summary>
        private CharacterAwareness AwarenessMachine
        {
            get
            {
                var carrier = CharacterStateMachines as ICharacterAwarenessCarrier;
                return carrier != null ? carrier.CharacterAwareness : null;
            }
        }

        private bool TryChangeCondition(EStateType _condition)
        {
            CharacterCondition condition = Condition;
            return CanBeDamaged && condition != null && condition.ChangeState(_condition);
        }

        /// <summary>
        /// Knocks the character down (hit from the source's position); false when its condition cannot change to it
        /// </summary>
        public bool TryChangeToKnockdown(UnityEngine.Vector3 _sourcePosition, int _knockdownTurns)
        {
            return TryChangeCondition(EStateType.CharacterCondition_Knockdowned);
        }

        /// <summary>
        /// The character is hurt by a hit from the source's position: an aware NPC is alarmed by it (it fights back)
        /// </summary>
        public bool TryChangeToHurting(UnityEngine.Vector3 _sourcePosition)
        {
            if (!CanBeDamaged)
            {
                return false;
            }
            TryChangeToAlarmed(_sourcePosition);
            return true;
        }

        /// <summary>
        /// The character is hurt by a bomb: knocked down for the turns when it has any, else hurt
        /// </summary>
        public bool TryChangeToBombHurting(UnityEngine.Vector3 _sourcePosition, int _knockdownTurns)
        {
            return _knockdownTurns > 0 ? TryChangeToKnockdown(_sourcePosition, _knockdownTurns) : TryChangeToHurting(_sourcePosition);
        }

        /// <summary>
        /// An aware NPC becomes alarmed (its combat awareness) by something at the source's position
        /// </summary>
        public bool TryChangeToAlarmed(UnityEngine.Vector3 _sourcePosition)
        {
            CharacterAwareness awareness = AwarenessMachine;
            return CanBeDamaged && awareness != null && (awareness.CurrentStateType == CharacterAwareness.Combat || awareness.ChangeState(CharacterAwareness.Combat));
        }

        /// <summary>
        /// The character becomes confused
        /// </summary>
        public bool TryChangeToConfused(uint _confusedDuration)
        {
            return TryChangeCondition(EStateType.CharacterCondition_Confused);
        }

        /// <summary>
        /// The character is crippled (blinded and silenced): stunned
        /// </summary>
        public bool TryChangeToCripple(uint _blindDuration, uint _silenceDuration)
        {
            return TryChangeCondition(EStateType.CharacterCondition_Stunned);
        }

        /// <summary>
        /// Whether the character carries its state machines
        /// </summary>
        public bool HasStateMachines
        {
            get { return CharacterStateMachines != null; }
        }

        /// <summary>
        /// The character's state machines, as the rules query them
        /// </summary>
        public CharacterStateMachines StateMachinesHandle
        {
            get { return CharacterStateMachines; }
        }

        /// <summary>
        /// The damage the character's weapon deals (its Character_Conflict_ActualWeaponDamage stat)
        /// </summary>
        public float WeaponDamage { get; set; }

        /// <summary>
        /// The game object that stands for the character in the scene (its proxy's)
        /// </summary>
        public UnityEngine.GameObject ProxyGameObject { get { return GameObject; } }

        /// <summary>
        /// The object of the character's icon on the world map
        /// </summary>
        public UnityEngine.GameObject WorldMapItem { get; set; }

        /// <summary>
        /// Takes the character out of the logic: the entity manager unregisters it (its view is left to its view service)
        /// </summary>
        public void Destroy()
        {
            if (EntityManager.Instance != null)
            {
                EntityManager.Instance.UnregisterEntity(this);
            }
        }

        /// <summary>
        /// The id of this character instance.
        /// </summary>
        public EntityId InstanceId { get { return Id; } }

        /// <summary>
        /// Reach, in metres, of the ray cast forward from the character.
        /// </summary>
        private const float RaycastForwardRange = 2f;

        /// <summary>
        /// What a ray cast forward from the character (1 m above its feet) meets within reach; the end of the reach
        /// when it meets nothing.
        /// </summary>
        public EntityRaycastHit RaycastForwardEntity
        {
            get
            {
                UnityEngine.Transform transform = Transform;
                if (transform == null)
                {
                    return new EntityRaycastHit(Position);
                }
                UnityEngine.Vector3 origin = transform.position + transform.up;
                UnityEngine.RaycastHit hit;
                if (UnityEngine.Physics.Raycast(origin, transform.forward, out hit, RaycastForwardRange))
                {
                    return new EntityRaycastHit(hit.point);
                }
                return new EntityRaycastHit(origin + transform.forward * RaycastForwardRange);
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

        public override void SetDefinition(Definition _definition)
        {
            base.SetDefinition(_definition);
            CharacterDefinition = _definition as CharacterDefinition;
        }

        /// <summary>
        /// The character's profile: its definition
        /// </summary>
        public CharacterDefinition ProfileDefinition { get { return CharacterDefinition; } }

        private CharacterMovement m_movementComponent;

        /// <summary>
        /// How the character moves (its navigation agent's speed and velocity)
        /// </summary>
        public CharacterMovement MovementComponent
        {
            get
            {
                if (m_movementComponent == null)
                {
                    m_movementComponent = new CharacterMovement(this);
                }
                return m_movementComponent;
            }
        }

        /// <summary>
        /// The component of this type on the character's game object; null when it has none (or no game object)
        /// </summary>
        public T GetComponent<T>() where T : UnityEngine.Component
        {
            return GameObject != null ? GameObject.GetComponent<T>() : null;
        }

        /// <summary>
        /// The distance left along the character's path to its target; 0 when it follows none
        /// </summary>
        public float RemainingDistanceToTarget()
        {
            UnityEngine.NavMeshAgent agent = GetComponent<UnityEngine.NavMeshAgent>();
            return agent != null ? agent.remainingDistance : 0f;
        }

        /// <summary>
        /// Has the character follow its path at this speed (metres per second) from the navigation agent's next update,
        /// which builds the path again
        /// </summary>
        public void UpdatePathBuilderDelayed(float _speed)
        {
            UnityEngine.NavMeshAgent agent = GetComponent<UnityEngine.NavMeshAgent>();
            if (agent != null)
            {
                agent.speed = _speed;
            }
        }

        public CharacterStats CharacterStats { get; protected set; }

        /// <summary>
        /// The character's current stats, whose computed values the stats helpers keep up to date each turn
        /// </summary>
        public CharacterStats ComputeCurrentCharacterStats()
        {
            return CharacterStats;
        }

        public CharacterStateMachines CharacterStateMachines { get; protected set; }

        public Components.StateMachines StateMachines { get { return CharacterStateMachines; } }

        private readonly List<CharacterState> m_States = new List<CharacterState>();

        /// <summary>
        /// How the character takes part in the mission
        /// </summary>
        public class CharacterParams
        {
            public bool IsSelectable = true;
        }

        public CharacterParams Params { get; } = new CharacterParams();

        public SelectionIcon SelectionIcon { get; protected set; }

        /// <summary>
        /// Takes the selection icon off the character
        /// </summary>
        public void DetachSelectionIcon()
        {
            if (SelectionIcon != null)
            {
                SelectionIcon.Detach();
                SelectionIcon = null;
            }
        }

        public void AddState(CharacterState _state)
        {
            _state.Owner = this;
            m_States.Add(_state);
        }

        /// <summary>
        /// Finishes the frame's update of the states added to the character
        /// </summary>
        public void FinalizeStatesUpdate()
        {
            foreach (CharacterState state in m_States)
            {
                state.FinalizeUpdate();
            }
        }
    }
}
