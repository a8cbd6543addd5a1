using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class CombatParticipantDelegateHolder : IDelegateHolder
    {
        public static class ParameterHelper
        {
            public static readonly string[] ParameterTypeNames;

            public static readonly BBDictionary<EBehaviorType, string[]> DelegateMap;

            public static readonly BBDictionary<EBehaviorType, string[]> ParameterMap;
            
            private static readonly string[] m_actionParameters;

            private static readonly string[] m_conditionalParameters;

            static ParameterHelper()
            {
            }
        }

        private BehaviorAction.DelegateType[] m_actionDelegates;

        private BehaviorAction.CancelDelegateType[] m_actionCancelDelegates;

        private BehaviorAction.AttachDelegateType[] m_actionAttachDelegates;

        private BehaviorActionParameterized.DelegateType[] m_actionParameterizedDelegates;

        private BehaviorActionParameterized.CancelDelegateType[] m_actionParameterizedCancelDelegates;

        private BehaviorActionParameterized.AttachDelegateType[] m_actionParameterizedAttachDelegates;

        private Conditional.DelegateType[] m_conditionalDelegates;

        private ConditionalParameterized.DelegateType[] m_conditionalParameterizedDelegates;
        private CombatParticipant m_combatParticipant;

        public CombatParticipantDelegateHolder()
            : base()
        {
        }

        private CombatParticipant CombatParticipant
        {
            set { }
        }

        private void BT_Cooldown_Cancel(
            IParameterContainer _container)
        {
        }

        public void Prepare(CombatParticipant _combatParticipant)
        {
        }

        private void CreateActionDelegates()
        {
        }

        private void CreateActionParameterizedDelegates()
        {
        }

        private void CreateConditionalDelegates()
        {
        }

        private void CreateConditionalParameterizedDelegates()
        {
        }
    }
}
