/*
 * Maps the names and indices used by a behavior tree asset to C# delegates for an NPC's actions
 * and conditions. The constructor builds the actions container and the three knowledge objects
 * from the tree holder. It then fills one delegate array per behavior kind, each sized by its
 * matching enum and indexed by the enum's integer value. The tree asks through the IDelegateHolder
 * members: a name becomes an enum index, and that index becomes the stored delegate, or null when
 * either step fails. Before each turn, Prepare binds the NPC and hands its runtime data to the
 * actions and the knowledge, so the delegates act on that NPC.
 */
using System;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals;
using Assets.Scripts.Mission.Logic.Entities;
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

        /// <summary>
        /// Action components built from the tree holder; the action delegates and the flee-timer
        /// condition point at their members.
        /// </summary>
        protected Actions.ActionsContainer m_actionsConditions;
        /// <summary>
        /// Knowledge objects behind most conditional delegates.
        /// </summary>
        protected Knowledge.CharacterKnowledgeContainer m_knowledge;

        /// <summary>
        /// The delegate arrays below are indexed by the integer value of their enum, and an entry
        /// left null has no binding.
        /// </summary>
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorAction.DelegateType[] m_actionDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorAction.CancelDelegateType[] m_actionCancelDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorAction.AttachDelegateType[] m_actionAttachDelegates;

        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorActionParameterized.DelegateType[] m_actionParameterizedDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorActionParameterized.CancelDelegateType[] m_actionParameterizedCancelDelegates;
        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions.BehaviorActionParameterized.AttachDelegateType[] m_actionParameterizedAttachDelegates;

        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals.Conditional.DelegateType[] m_conditionalDelegates;

        private Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals.ConditionalParameterized.DelegateType[] m_conditionalParameterizedDelegates;

        /// <summary>
        /// Set by AssociateNpcCharacter and overwritten by each Prepare.
        /// </summary>
        private NpcCharacter m_npcCharacter;

        #endregion // MEMBERS

        #region PROPERTIES

        /// <summary>
        /// The action and condition components the delegates call into.
        /// </summary>
        public Actions.ActionsContainer ActionsConditions
        {
            get { return m_actionsConditions; }
        }

        /// <summary>
        /// What the NPC knows.
        /// </summary>
        Knowledge.CharacterKnowledgeContainer INpcDelegateHolder.Knowledge
        {
            get { return m_knowledge; }
        }

        /// <summary>
        /// The NPC this delegate holder currently works for.
        /// </summary>
        public NpcCharacter NpcCharacter
        {
            get { return m_npcCharacter; }
        }

        #endregion // PROPERTIES

        #region CONSTRUCTION

        /// <summary>
        /// Constructor.
        /// </summary>
        public NpcDelegateHolder(NpcTreeHolder _npcTreeHolder)
        {
            // Actions and knowledge must exist before the Create...Delegates calls, which bind
            // method groups on those instances; a null instance would make the binding throw.
            m_actionsConditions = new Actions.ActionsContainer(_npcTreeHolder);

            m_knowledge = new Knowledge.CharacterKnowledgeContainer();
            m_knowledge.CreateCommonKnowledge(_npcTreeHolder);
            m_knowledge.CreateCombatKnowledge(_npcTreeHolder);
            m_knowledge.CreateTargetKnowledge(_npcTreeHolder);

            // The delegates are bound to component instances, not to an NPC, so what they act on
            // depends on the runtime data of the latest Prepare.
            CreateActionDelegates();
            CreateActionParameterizedDelegates();
            CreateConditionalDelegates();
            CreateConditionalParameterizedDelegates();
        }

        #endregion // CONSTRUCTION

        #region PRIVATE

        /// <summary>
        /// The actions of the tree, by their EActionType: the action components' behaviors, with what attaches and
        /// cancels them.
        /// </summary>
        private void CreateActionDelegates()
        {
            // The arrays are sized by the number of EActionType values, so the integer value of
            // each bound type must lie below that count.
            int count = Enum.GetValues(typeof(EActionType)).Length;
            m_actionDelegates = new BehaviorAction.DelegateType[count];
            m_actionCancelDelegates = new BehaviorAction.CancelDelegateType[count];
            m_actionAttachDelegates = new BehaviorAction.AttachDelegateType[count];

            Actions.PatrolActions patrol = m_actionsConditions.Patrol;
            // The two patrol entries share the tick and cancel delegates and differ only in
            // attach, so patrolling and returning to patrol start differently but run and stop
            // alike.
            SetAction(EActionType.Patrol_Patrol, patrol.Patrol, patrol.AttachPatrol, patrol.CancelPatrol);
            SetAction(EActionType.Patrol_ReturnToPatrol, patrol.Patrol, patrol.AttachReturnToPatrol, patrol.CancelPatrol);

            Actions.ChaseActions chase = m_actionsConditions.Chase;
            SetAction(EActionType.Chase_ApproachTarget, chase.ApproachTarget, chase.AttachApproachTarget, chase.CancelApproachTarget);

            Actions.FleeActions flee = m_actionsConditions.Flee;
            SetAction(EActionType.Flee_Flee, flee.Flee, flee.AttachCrowdFlee, flee.CancelCrowdFlee);
        }

        /// <summary>
        /// Writes the three delegates for one type at the same index, keeping the arrays aligned; a
        /// second call for the same type overwrites the first.
        /// </summary>
        private void SetAction(EActionType _type, BehaviorAction.DelegateType _action, BehaviorAction.AttachDelegateType _attach, BehaviorAction.CancelDelegateType _cancel)
        {
            m_actionDelegates[(int)_type] = _action;
            m_actionAttachDelegates[(int)_type] = _attach;
            m_actionCancelDelegates[(int)_type] = _cancel;
        }

        /// <summary>
        /// Only allocates the arrays, so every entry stays null and lookups for parameterized
        /// actions return null.
        /// </summary>
        private void CreateActionParameterizedDelegates()
        {
            int count = Enum.GetValues(typeof(EActionParameterizedType)).Length;
            m_actionParameterizedDelegates = new BehaviorActionParameterized.DelegateType[count];
            m_actionParameterizedCancelDelegates = new BehaviorActionParameterized.CancelDelegateType[count];
            m_actionParameterizedAttachDelegates = new BehaviorActionParameterized.AttachDelegateType[count];
        }

        /// <summary>
        /// The conditions of the tree, by their EConditionalType: what the NPC knows.
        /// </summary>
        private void CreateConditionalDelegates()
        {
            // Entries for EConditionalType values not assigned below stay null.
            m_conditionalDelegates = new Conditional.DelegateType[Enum.GetValues(typeof(EConditionalType)).Length];
            m_conditionalDelegates[(int)EConditionalType.Target_InRangeNotHiding] = m_knowledge.TargetKnowledge.InRangeNotHiding;
            m_conditionalDelegates[(int)EConditionalType.Target_InAlertedOrExposed] = m_knowledge.TargetKnowledge.InAlertedOrExposed;
            m_conditionalDelegates[(int)EConditionalType.Common_Alarmed] = m_knowledge.CommonKnowledge.Alarmed;
            // The flee-timer check comes from the flee actions, not from knowledge.
            m_conditionalDelegates[(int)EConditionalType.Flee_IsFleeTimerRunning] = m_actionsConditions.Flee.IsFleeTimerRunning;
        }

        private void CreateConditionalParameterizedDelegates()
        {
            // Allocated only, so every entry is null.
            m_conditionalParameterizedDelegates = new ConditionalParameterized.DelegateType[Enum.GetValues(typeof(EConditionalParameterizedType)).Length];
        }

        #endregion // PRIVATE

        #region FRIENDS

        /// <summary>
        /// Binds the delegate holder to the NPC whose tree was attached.
        /// </summary>
        public void AssociateNpcCharacter(NpcCharacter _npcCharacter)
        {
            // Prepare overwrites this with the NPC of the runtime data it receives.
            m_npcCharacter = _npcCharacter;
        }

        /// <summary>
        /// Hands the runtime data of the NPC about to be updated to the actions and the knowledge.
        /// </summary>
        public void Prepare(NpcRuntimeData _runtimeData)
        {
            // The character is set first, then the actions and then the knowledge are prepared; a
            // null container is skipped.
            m_npcCharacter = _runtimeData.NpcCharacter;

            if (m_actionsConditions != null)
            {
                m_actionsConditions.Prepare(_runtimeData);
            }

            if (m_knowledge != null)
            {
                m_knowledge.Prepare(_runtimeData);
            }
        }

        /// <summary>
        /// Called before each turn of the tree, once the components are prepared; the components keep no state
        /// across turns besides their runtime data.
        /// </summary>
        public void ResetBehaviorComponents()
        {
        }

        #endregion // FRIENDS

        #region IDelegateHolder

        public BehaviorAction.DelegateType GetActionDelegate(string _name)
        {
            // A name unknown to EActionType gives index -1, and At turns that into null.
            // "Chase_ApproachTarget" yields the chase tick delegate, while a misspelled name
            // yields null.
            return At(m_actionDelegates, ConvertActionStringToIndex(_name));
        }

        public BehaviorAction.CancelDelegateType GetActionCancelDelegate(string _name)
        {
            return At(m_actionCancelDelegates, ConvertActionStringToIndex(_name));
        }

        public BehaviorAction.AttachDelegateType GetActionAttachDelegate(string _name)
        {
            return At(m_actionAttachDelegates, ConvertActionStringToIndex(_name));
        }

        /// <summary>
        /// The three parameterized-action lookups read arrays whose entries are all null, so each
        /// returns null.
        /// </summary>
        public BehaviorActionParameterized.DelegateType GetActionParameterizedDelegate(string _name)
        {
            return At(m_actionParameterizedDelegates, ConvertActionParameterizedStringToIndex(_name));
        }

        public BehaviorActionParameterized.CancelDelegateType GetActionParameterizedCancelDelegate(string _name)
        {
            return At(m_actionParameterizedCancelDelegates, ConvertActionParameterizedStringToIndex(_name));
        }

        public BehaviorActionParameterized.AttachDelegateType GetActionParameterizedAttachDelegate(string _name)
        {
            return At(m_actionParameterizedAttachDelegates, ConvertActionParameterizedStringToIndex(_name));
        }

        public Conditional.DelegateType GetConditionalDelegate(string _name)
        {
            return At(m_conditionalDelegates, ConvertConditionalStringToIndex(_name));
        }

        public ConditionalParameterized.DelegateType GetConditionalParameterizedDelegate(string _name)
        {
            return At(m_conditionalParameterizedDelegates, ConvertConditionalParameterizedStringToIndex(_name));
        }

        public IParameterContainer CreateActionParameterContainer(int _index)
        {
            // The index picks a type name from the parameter map for parameterized actions; a
            // missing map, a missing entry or an index outside the list returns null.
            string[] names = GetParameterNames(EBehaviorType.BehaviorActionParameterized);
            return names != null && _index >= 0 && _index < names.Length ? CreateParameterContainer(names[_index]) : null;
        }

        public IParameterContainer CreateConditionalParameterContainer(int _index)
        {
            string[] names = GetParameterNames(EBehaviorType.ConditionalParameterized);
            return names != null && _index >= 0 && _index < names.Length ? CreateParameterContainer(names[_index]) : null;
        }

        public IParameterContainer CreateParameterContainer(string _name)
        {
            // Type.GetType with a single name argument returns null instead of throwing when the
            // type cannot be found, and the result is then null too. A found type needs a public
            // parameterless constructor and must implement IParameterContainer, or the instance
            // creation or the cast throws.
            Type type = _name != null ? Type.GetType(_name) : null;
            return type != null ? (IParameterContainer)Activator.CreateInstance(type) : null;
        }

        public string ConvertActionIndexToString(int _index)
        {
            // Enum.IsDefined keeps undefined values from being cast, so an index past the last
            // EActionType value returns null instead of a number as text.
            return Enum.IsDefined(typeof(EActionType), _index) ? ((EActionType)_index).ToString() : null;
        }

        public string ConvertActionParameterizedIndexToString(int _index)
        {
            return Enum.IsDefined(typeof(EActionParameterizedType), _index) ? ((EActionParameterizedType)_index).ToString() : null;
        }

        public string ConvertConditionalIndexToString(int _index)
        {
            return Enum.IsDefined(typeof(EConditionalType), _index) ? ((EConditionalType)_index).ToString() : null;
        }

        public string ConvertConditionalParameterizedIndexToString(int _index)
        {
            return Enum.IsDefined(typeof(EConditionalParameterizedType), _index) ? ((EConditionalParameterizedType)_index).ToString() : null;
        }

        /// <summary>
        /// The reverse of ConvertActionIndexToString; -1 marks an unknown or null name.
        /// </summary>
        public int ConvertActionStringToIndex(string _name)
        {
            return IndexOf(typeof(EActionType), _name);
        }

        public int ConvertActionParameterizedStringToIndex(string _name)
        {
            return IndexOf(typeof(EActionParameterizedType), _name);
        }

        public int ConvertConditionalStringToIndex(string _name)
        {
            return IndexOf(typeof(EConditionalType), _name);
        }

        public int ConvertConditionalParameterizedStringToIndex(string _name)
        {
            return IndexOf(typeof(EConditionalParameterizedType), _name);
        }

        public string[] GetParameterTypeNames()
        {
            // Full type names of the parameter container classes.
            return ParameterHelper.ParameterTypeNames;
        }

        public string[] GetDelegateNames(EBehaviorType _behaviorType)
        {
            string[] names;
            // Returns null when the map is null or holds no entry for the behavior type.
            return ParameterHelper.DelegateMap != null && ParameterHelper.DelegateMap.TryGetValue(_behaviorType, out names) ? names : null;
        }

        public string[] GetParameterNames(EBehaviorType _behaviorType)
        {
            string[] names;
            return ParameterHelper.ParameterMap != null && ParameterHelper.ParameterMap.TryGetValue(_behaviorType, out names) ? names : null;
        }

        public BehaviorAction.AttachDelegateType GetDefaultAttachDelegate()
        {
            // A do-nothing attach callback for behaviors that bind none.
            return delegate { };
        }

        /// <summary>
        /// Null for a null array or an index outside it, such as the -1 from IndexOf.
        /// </summary>
        private static T At<T>(T[] _delegates, int _index) where T : class
        {
            return _delegates != null && _index >= 0 && _index < _delegates.Length ? _delegates[_index] : null;
        }

        private static int IndexOf(Type _enumType, string _name)
        {
            // Enum.IsDefined with a string matches names exactly, case included, so
            // "patrol_patrol" or a number written as text such as "0" give -1; only a defined name
            // is parsed.
            return _name != null && Enum.IsDefined(_enumType, _name) ? (int)Enum.Parse(_enumType, _name) : -1;
        }

        #endregion // IDelegateHolder

        #region PARAMETERHELPER

        /// <summary>
        /// Static tables behind the name and parameter queries. DelegateMap and ParameterMap are
        /// read-only, so only their declarations or this class's static constructor can assign
        /// them.
        /// </summary>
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
