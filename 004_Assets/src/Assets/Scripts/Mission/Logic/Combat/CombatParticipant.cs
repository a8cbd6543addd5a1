/*
 * Keeps one fighter's combat state for the behavior tree and the combat behaviours, and gives
 * other code places to hook in: the listener lists for audio, behaviour switches, death, hits and
 * parries are created with the object and only handed out, never replaced. Component lookups start
 * at the animator's object and fall back to the navigation agent only when there is no animator.
 * PhysicalDescription and Armor build their answers afresh on each read from those lookups and
 * from the proxy's entity. Position and Rotation read the animator's transform, so they need an
 * animator to be set first.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Helper;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Selection;
using Assets.Scripts.Mission.UI.LogicInterface;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Combat
{
    /// <summary>
    /// Serves as behavior-tree runtime data, as a listener for animator events, and as a source of
    /// position, rotation and scale.
    /// </summary>
    public class CombatParticipant : TreeRuntimeData, IAnimatorEventListener,
        IPositionProvider
    {
        /// <summary>
        /// Callback shape taking a single participant; the exit, death, hit and parry hooks all use
        /// it.
        /// </summary>
        public delegate void ChangeHandler(CombatParticipant _participant);

        /// <summary>
        /// Reports a value's old and new state; T is contravariant, so a handler written for a base
        /// type of T can be assigned where a more derived T is expected.
        /// </summary>
        public delegate void ChangedDelegate<in T>(T _old, T _new);

        /// <summary>
        /// Matches SwitchBehaviour's parameters, so a listener receives the new behaviour type with
        /// the same loose argument list the switch was given.
        /// </summary>
        public delegate void OnCombatBehaviourTypeChangedDelegate(
            ECombatBehaviourType _type,
            params object[] _params);

        private ChangeHandler m_onExitCombat;

        private ChangeHandler m_onDie;

        private OnCombatBehaviourTypeChangedDelegate m_onCombatBehaviourTypeChanged;

        private ChangedDelegate<CombatParticipant> m_currentTargetChanged;

        private ChangedDelegate<bool> m_attackWasKillMoveChanged;
        private IBehaviorTreeHolder m_behaviorTreeHolder;

        private CombatBehaviour m_activeBehaviour;

        private Highlight m_highlight;

        private bool m_isInCombat;

        private bool m_isStartingAttack;
        private bool m_attackWasParried;
        private bool m_attackWasCombo;

        private bool m_attackHasHit;
        private float m_attackTime;

        private bool m_wantsToFlee;
        private bool m_enableAttack;
        private bool m_enableParry;
        private bool m_enableDodge;

        private bool m_enableParryKillMove;

        private float m_schedulerPriority;
        private float m_schedulerCooldownMultiplier;
        private float m_schedulerCooldownStartTime;
        private bool m_schedulerCanAttack;
        /// <summary>
        /// These five lists are readonly and filled in by their initialisers, so their getters
        /// never return null; subscribers add to and remove from the list itself instead of
        /// assigning a new one.
        /// </summary>
        private readonly SharedBaseLib.Core.BBList<AudioCombatParticipantListener> m_audioCombatParticipantListeners = new SharedBaseLib.Core.BBList<AudioCombatParticipantListener>();
        private readonly SharedBaseLib.Core.BBList<OnCombatBehaviourTypeChangedDelegate> m_combatBehaviourTypeChanged = new SharedBaseLib.Core.BBList<OnCombatBehaviourTypeChangedDelegate>();
        private readonly SharedBaseLib.Core.BBList<System.Action> m_die = new SharedBaseLib.Core.BBList<System.Action>();
        private readonly SharedBaseLib.Core.BBList<ChangeHandler> m_getHit = new SharedBaseLib.Core.BBList<ChangeHandler>();
        private readonly SharedBaseLib.Core.BBList<ChangeHandler> m_parry = new SharedBaseLib.Core.BBList<ChangeHandler>();

        /// <summary>
        /// The audio listeners attached to the participant.
        /// </summary>
        public SharedBaseLib.Core.BBList<AudioCombatParticipantListener> AudioCombatParticipantListeners
        {
            // The getter hands out the live list rather than a copy, so changes made through it
            // act on this participant directly.
            get { return m_audioCombatParticipantListeners; }
        }

        /// <summary>
        /// The participant's own audio listener (the animator events of its attacks).
        /// </summary>
        public AudioCombatParticipantListener AudioCombatParticipantListener
        {
            get { return m_audioCombatParticipantListener; }
        }

        /// <summary>
        /// Callbacks told when the participant switches its combat behaviour.
        /// </summary>
        public SharedBaseLib.Core.BBList<OnCombatBehaviourTypeChangedDelegate> CombatBehaviourTypeChanged
        {
            get { return m_combatBehaviourTypeChanged; }
        }

        /// <summary>
        /// Callbacks told when the participant dies.
        /// </summary>
        public SharedBaseLib.Core.BBList<System.Action> Die
        {
            get { return m_die; }
        }

        /// <summary>
        /// Callbacks told when the participant is hit, with the attacker.
        /// </summary>
        public SharedBaseLib.Core.BBList<ChangeHandler> GetHit
        {
            get { return m_getHit; }
        }

        /// <summary>
        /// Callbacks told when the participant parries, with the attacker.
        /// </summary>
        public SharedBaseLib.Core.BBList<ChangeHandler> Parry
        {
            get { return m_parry; }
        }

        /// <summary>
        /// The type of the active combat behaviour (Invalid without one).
        /// </summary>
        public ECombatBehaviourType CombatBehaviourType
        {
            get { return m_activeBehaviour != null ? m_activeBehaviour.BehaviourType : ECombatBehaviourType.Invalid; }
        }

        /// <summary>
        /// The component of the participant's character object; logs an error when it has none.
        /// </summary>
        public T GetController<T>() where T : UnityEngine.Component
        {
            // Goes through TryGetController and only adds the error log; the null still comes
            // back, so callers that can run without the component should call TryGetController
            // instead to keep the log quiet.
            T controller = TryGetController<T>();
            if (controller == null)
            {
                // The message uses T's short type name, for example "CombatParticipant has no
                // WeaponHandler", to point at the component that was not found.
                Debug.LogError("CombatParticipant has no " + typeof(T).Name);
            }
            return controller;
        }

        /// <summary>
        /// The component of the participant's character object; null when it has none.
        /// </summary>
        public T TryGetController<T>() where T : UnityEngine.Component
        {
            // Unity's overloaded null test treats a destroyed animator as missing. When an
            // animator is present but its object lacks T, null comes back at once and the agent is
            // not searched; a WeaponHandler sitting only on the agent's object is found only when
            // m_animator is null.
            if (m_animator != null)
            {
                return m_animator.GetComponent<T>();
            }
            // Reached only without an animator; with neither an animator nor an agent, the result
            // is null.
            if (Agent != null)
            {
                return Agent.GetComponent<T>();
            }
            return null;
        }

        /// <summary>
        /// What the participant's body carries: its weapon handler.
        /// </summary>
        public class ParticipantPhysicalDescription
        {
            /// <summary>
            /// Set once in the constructor; null when TryGetController found no WeaponHandler.
            /// </summary>
            public readonly WeaponHandler m_weaponsHandler;

            public ParticipantPhysicalDescription(WeaponHandler _weaponsHandler)
            {
                m_weaponsHandler = _weaponsHandler;
            }
        }

        public ParticipantPhysicalDescription PhysicalDescription
        {
            // A new description is built on each read, with a fresh component lookup, so two reads
            // are never the same instance; keep the result when it is needed more than once in a
            // step.
            get { return new ParticipantPhysicalDescription(TryGetController<WeaponHandler>()); }
        }

        /// <summary>
        /// The humanoid of the participant's character, which tells its armour; null when it has none.
        /// </summary>
        public global::Database.HumanoidDef Armor
        {
            get
            {
                // Each link is checked in turn: no proxy, an entity that isn't a Character, a
                // missing character definition, an entity definition of another kind or no GameDB
                // instance all end in null instead of an exception.
                Character character = m_Proxy != null ? m_Proxy.Entity as Character : null;
                Assets.Scripts.Mission.Definitions.CharacterData.ICharacterDefinition definition = character != null && character.CharacterDefinition != null
                    ? character.CharacterDefinition.EntityDefinition as Assets.Scripts.Mission.Definitions.CharacterData.ICharacterDefinition
                    : null;
                // Only after every link holds is the humanoid definition looked up by its game id,
                // and GetDef's result for that id is passed back as it is.
                return definition != null && global::Database.GameDB.Instance != null ? global::Database.GameDB.Instance.GetDef<global::Database.HumanoidDef>(definition.HumanoidGameID) : null;
            }
        }

        /// <summary>
        /// As a Unity object: a participant tests true while it exists.
        /// </summary>
        public static implicit operator bool(CombatParticipant _participant)
        {
            // ReferenceEquals bypasses any equality operator overloads, so this is a plain
            // reference check with no recursion through == and no notion of a destroyed state.
            return !ReferenceEquals(_participant, null);
        }

        public CombatParticipant(CombatController _owner)
            : base()
        {
        }

        public CombatParticipantProxy Proxy
        {
            set { }
        }

        /// <summary>
        /// Public so the owner can assign it; TryGetController falls back to this agent's object
        /// only when m_animator is null.
        /// </summary>
        public NavMeshAgent Agent;
        /// <summary>
        /// Read by Armor to reach the character entity behind this participant.
        /// </summary>
        private CombatParticipantProxy m_Proxy;

        public IBehaviorTreeHolder BehaviorTreeHolder
        {
            set { }
        }
        /// <summary>
        /// First object searched by TryGetController and the source of Position and Rotation.
        /// </summary>
        private Animator m_animator;
        private AnimatorDataController m_animatorDataController;
        private AnimationController m_animationController;
        private readonly CombatController m_combatController;
        private readonly NavMeshPath m_path;
        private bool m_dead;
        private CombatParticipant m_currentTarget;
        private float m_combatStance;
        private bool m_knowinglyInCombat;
        private int m_actionsQueued;
        private bool m_attackWasKillMove;
        /// <summary>
        /// Returned by the AudioCombatParticipantListener property; being readonly, it can only be
        /// given a value by an initialiser or the constructor.
        /// </summary>
        private readonly AudioCombatParticipantListener m_audioCombatParticipantListener;
        /// <summary>
        /// Array of CombatBehaviour instances, readonly so the array reference is fixed after
        /// construction while its slots can still change.
        /// </summary>
        private readonly CombatBehaviour[] m_behaviours;
        private bool m_isInUpdate;

        public event ChangeHandler OnExitCombat
        {
            add
            {
            }
            remove { }
        }

        public event ChangeHandler OnDie
        {
            add
            {
            }
            remove { }
        }

        public event OnCombatBehaviourTypeChangedDelegate OnCombatBehaviourTypeChanged
        {
            add
            {
            }
            remove { }
        }

        public event ChangedDelegate<CombatParticipant> CurrentTargetChanged
        {
            add
            {
            }
            remove { }
        }

        public event ChangedDelegate<bool> AttackWasKillMoveChanged
        {
            add
            {
            }
            remove { }
        }

        public CombatParticipant NextTarget
        {
            set { }
        }

        public bool IsDead
        {
            set { }
        }

        public bool IsInCombat
        {
            get { return m_isInCombat; }
            set { }
        }

        public CombatParticipant CurrentTarget
        {
            get { return m_currentTarget; }
            set { }
        }

        public bool KnowinglyInCombat
        {
            set { }
        }

        public bool AttackWasKillMove
        {
            set { }
        }

        public bool IsStartingAttack
        {
            set { }
        }

        public bool AttackWasParried
        {
            set { }
        }

        public bool AttackWasCombo
        {
            set { }
        }

        public bool AttackHasHit
        {
            set { }
        }

        public bool AttackWasDodged
        {
            set { }
        }

        public float AttackTime
        {
            set { }
        }

        public CombatBehaviour ActiveBehaviour
        {
            // Returns the behaviour object itself, which may be null; CombatBehaviourType is the
            // null-tolerant way to ask which behaviour is running.
            get { return m_activeBehaviour; }
            set { }
        }

        public bool WantsToFlee
        {
            set { }
        }

        public bool EnableAttack
        {
            set { }
        }

        public bool EnableParry
        {
            set { }
        }

        public bool EnableDodge
        {
            set { }
        }

        public bool EnableParryKillMove
        {
            set { }
        }

        public Highlight Highlight
        {
            set { }
        }

        public float SchedulerPriority
        {
            set { }
        }

        public float SchedulerCooldownMultiplier
        {
            set { }
        }

        public float SchedulerCooldownStartTime
        {
            set { }
        }

        public bool SchedulerCanAttack
        {
            set { }
        }

        public Vector3 DesiredPositionUndisturbed
        {
            set { }
        }

        public Vector3 DesiredPosition
        {
            set { }
        }

        public float CouldNotReachTarget
        {
            set { }
        }

        public float TargetPathDistance
        {
            set { }
        }

        public float DesiredTargetDistance
        {
            set { }
        }

        public float DesiredTargetDistanceInternal
        {
            set { }
        }

        public int AllyDiedFlag
        {
            set { }
        }

        public int AllyFledFlag
        {
            set { }
        }

        public bool IsAttackedFlag
        {
            set { }
        }

        public CombatParticipant LastAttacker
        {
            set { }
        }

        public float LastFullUpdate
        {
            set { }
        }

        public bool DoFullUpdate
        {
            set { }
        }

        public float WarningEndTime
        {
            set { }
        }

        public float GlobalSchedulerCooldownMultiplier
        {
            set { }
        }

        public float GlobalFleeChanceMultiplier
        {
            set { }
        }
        private float m_couldNotReachTarget;
        private float m_targetPathDistance;
        private float m_desiredTargetDistance;
        private float m_desiredTargetDistanceInternal;
        private int m_allyDiedFlag;
        private int m_allyFledFlag;
        private bool m_isAttackedFlag;
        private CombatParticipant m_lastAttacker;
        private float m_lastFullUpdate;
        private bool m_doFullUpdate;
        private float m_warningEndTime;
        private float m_globalSchedulerCooldownMultiplier;
        private float m_globalFleeChanceMultiplier;

        public void Update()
        {
        }

        public void EnterCombat(EnterCombatMode _mode)
        {
        }

        public void ExitCombat()
        {
        }

        public void SwitchBehaviour(
            ECombatBehaviourType _type,
            params object[] _params)
        {
        }

        private void OnCurrentTargetVanished(
            CombatParticipant _participant)
        {
        }

        private void OnNextTargetVanished(CombatParticipant _participant)
        {
        }

        private void OnAnimationTaskExited(
            object _sender,
            AnimationTaskManager.AnimationTaskEventArgs _eventArgs)
        {
        }

        protected virtual void OnAnimatorStateEntered(
            object _sender,
            AnimatorStateMachine.StateEventArgs _state)
        {
        }

        protected virtual void OnAnimatorTransitionStarted(
            object _sender,
            AnimatorStateMachine.TransitionEventArgs _transition)
        {
        }

        protected virtual void OnAnimatorStateMachineEntered(
            object _sender,
            AnimatorStateMachine.StateMachineEventArgs _machine)
        {
        }

        public void CancelAction()
        {
        }

        public void ConsumeAction()
        {
        }

        private void CheckForCancelAction()
        {
        }

        public void Behave()
        {
        }

        public void FollowAgent()
        {
        }

        public void MoveToPosition(
            Vector3 _targetPosition,
            bool _forceMaxSpeed = false)
        {
        }

        private void ParryStance()
        {
        }

        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            // Returns false for every event, whatever its type.
            return false;
        }

        public void LookAtPosition(Vector3 _lookAtPosition)
        {
        }

        public Vector3 Position
        {
            // World-space position of the animator's transform, so an animator must be set before
            // this is read; TryGetController, by contrast, also works without one.
            get { return m_animator.transform.position; }
            set { }
        }

        public Quaternion Rotation
        {
            // World-space rotation of the same transform, with the same need for an animator to be
            // set.
            get { return m_animator.transform.rotation; }
            set { }
        }

        public Vector3 Scale
        {
            set { }
        }

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        public void ChooseWeaponState(EWeaponState _weaponState)
        {
        }
    }
}
