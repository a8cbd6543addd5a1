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
    public class CombatParticipant : TreeRuntimeData, IAnimatorEventListener,
        IPositionProvider
    {
        public delegate void ChangeHandler(CombatParticipant _participant);

        public delegate void ChangedDelegate<in T>(T _old, T _new);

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
        public CombatParticipant(CombatController _owner)
            : base()
        {
        }

        public CombatParticipantProxy Proxy
        {
            set { }
        }

        public NavMeshAgent Agent;
        private CombatParticipantProxy m_Proxy;

        public IBehaviorTreeHolder BehaviorTreeHolder
        {
            set { }
        }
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
        private readonly AudioCombatParticipantListener m_audioCombatParticipantListener;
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
            return false;
        }

        public void LookAtPosition(Vector3 _lookAtPosition)
        {
        }

        public Vector3 Position
        {
            get { return m_animator.transform.position; }
            set { }
        }

        public Quaternion Rotation
        {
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
