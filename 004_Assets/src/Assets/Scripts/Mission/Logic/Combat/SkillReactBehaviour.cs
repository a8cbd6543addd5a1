/*
 * Combat behaviour reporting the SkillReact type. Its settings come through the nested IParams,
 * all readable only: the source participant, a react animation, the current animator event, a
 * condition state type and an allow-react flag. Params is the concrete holder, and the behaviour
 * keeps the settings it is given together with a played-animation flag.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class SkillReactBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.SkillReact; }
        }

        /// <summary>
        /// Each getter returns its field unchanged; ReactAnimationType is write-only and not part
        /// of IParams, so code holding only the interface cannot reach it.
        /// </summary>
        public class Params : IParams
        {
            private CombatParticipant m_source;
            private IReactAnimation m_reactAnimation;
            private AnimatorEventType m_currentEvent;
            private EStateType m_condition;
            private bool m_allowReact;

            public Params()
            {
            }

            public CombatParticipant Source
            {
                get { return m_source; }
                set { }
            }

            public IReactAnimation ReactAnimation
            {
                get { return m_reactAnimation; }
                set { }
            }

            public AnimatorEventType CurrentEvent
            {
                get { return m_currentEvent; }
                set { }
            }

            public EStateType Condition
            {
                get { return m_condition; }
                set { }
            }

            public bool AllowReact
            {
                get { return m_allowReact; }
                set { }
            }

            public CharacterCondition.EAnimAllowed ReactAnimationType
            {
                set { }
            }
        }

        /// <summary>
        /// Exposes five values with getters only, so a behaviour that holds its settings as IParams
        /// can read them but cannot change them.
        /// </summary>
        public interface IParams
        {
            CombatParticipant Source { get; }

            IReactAnimation ReactAnimation { get; }

            AnimatorEventType CurrentEvent { get; }

            EStateType Condition { get; }

            bool AllowReact { get; }
        }

        private bool m_playedAnimation;
        /// <summary>
        /// Kept as the interface type, so this behaviour depends only on the five getters.
        /// </summary>
        private IParams m_skillParams;

        public override void Start(params object[] _params)
        {
        }

        public override void Update()
        {
        }

        public override void OnAnimatorStateEntered(
            object _sender,
            AnimatorStateMachine.StateEventArgs _state)
        {
        }

        private void PlayAnimation()
        {
        }

        private IParams SkillParams
        {
            set { }
        }
    }
}
