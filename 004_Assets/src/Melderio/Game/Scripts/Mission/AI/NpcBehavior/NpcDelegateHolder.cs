using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    /// <summary>
    /// Holds for each action type (all types that are defined in EBehaviorType) a C# delegate f(x) with the
    /// following signatures:
    ///     - Action:               Func<Instance, BehaviorTicketId, EBehaviorStatus>;  where x = [Instance, Ticket id] which correspond to the class instance on which the call shall be invoked and a monotonic ticket id number
    ///     - Action_bb:            Func<Instance, BehaviorTicketId, BBParameter1, EBehaviorStatus>; where x= [Instance, Ticket id, String] which correspond to the class instance the
    ///                             the call shall be invoked on, a monotonic ticket id number and a string which is the blackboard
    ///                             parameter name as provided within the behavior tree.
    ///     - Condition:            Func<Instance, EBehaviorStatus>; where x= [Instance, Ticket id] which correspond to the class instance the
    ///                             the call shall be invoked on and a monotonic ticket id number.
    ///     - Condition_bb:         Func<Instance, BBParameter1, EBehaviorStatus>; where x= [Instance, String] which correspond to the class instance the
    ///                             the call shall be invoked on and a string which is the blackboard parameter name as provided within
    ///                             the behavior tree.
    ///
    /// </summary>
    public class NpcDelegateHolder : Assets.Scripts.Mission.AI.BehaviorLibrary.Components.IDelegateHolder, Assets.Scripts.Mission.AI.NpcBehavior.INpcDelegateHolder
    {
        #region MEMBERS

        protected Actions.ActionsContainer m_actionsConditions;
        protected Knowledge.CharacterKnowledgeContainer m_knowledge;

        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorAction.DelegateType[] m_actionDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorAction.CancelDelegateType[] m_actionCancelDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorAction.AttachDelegateType[] m_actionAttachDelegates;

        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorActionParameterized.DelegateType[] m_actionParameterizedDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorActionParameterized.CancelDelegateType[] m_actionParameterizedCancelDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorActionParameterized.AttachDelegateType[] m_actionParameterizedAttachDelegates;

        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals.Conditional.DelegateType[] m_conditionalDelegates;

        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals.ConditionalParameterized.DelegateType[] m_conditionalParameterizedDelegates;

        #endregion // MEMBERS

        #region CONSTRUCTION

        /// <summary>
        /// Constructor.
        /// </summary>
        public NpcDelegateHolder(NpcTreeHolder _npcTreeHolder)
        {
        }

        #endregion // CONSTRUCTION

        #region PRIVATE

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

        #endregion // PRIVATE

        #region PARAMETERHELPER

        private static class ParameterHelper
        {
            public static readonly string[] ParameterTypeNames = new[] { "Assets.Scripts.Mission.AI.BehaviorLibrary.Components.BoolParameters", "Assets.Scripts.Mission.AI.BehaviorLibrary.Components.CompareFloatParameters", "Assets.Scripts.Mission.AI.BehaviorLibrary.Components.CompareIntParameters", "Assets.Scripts.Mission.AI.BehaviorLibrary.Components.FloatParameters", "Assets.Scripts.Mission.AI.BehaviorLibrary.Components.IntParameters", "Assets.Scripts.Mission.AI.BehaviorLibrary.Components.StringParameters", "Assets.Scripts.Mission.AI.BehaviorLibrary.Components.RandomFloatParameters" };

            public static readonly BBDictionary<Assets.Scripts.Mission.AI.BehaviorLibrary.Components.EBehaviorType, string[]> DelegateMap = null;

            public static readonly BBDictionary<Assets.Scripts.Mission.AI.BehaviorLibrary.Components.EBehaviorType, string[]> ParameterMap = null;

            private static readonly string[] m_actionParameters = new[] { "Playback speed", "Alert player", "Target degree", "Turn duration", "Duration", "Npc type", "Visual state", "Faction", "Weapon enabled", "Weapon equipped", "Disguise state", "Aggro phase", "Target position", "Formation", "Patrol point" };

            private static readonly string[] m_conditionalParameters = new[] { "Distance indication", "Angle", "Script Value", "Sense type", "Relative curb height", "MovementState" };

            static ParameterHelper()
            {
            }
        }
        #endregion // PARAMETERHELPER
    }
}
