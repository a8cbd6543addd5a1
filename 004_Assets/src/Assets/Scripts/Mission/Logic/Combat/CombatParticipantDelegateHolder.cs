/*
 * Serves a behavior tree's delegate lookups for combat participants: a name is turned into an
 * index by matching it against the right action or conditional enum, and that index picks an entry
 * from a per-family delegate array. Every lookup goes through checking helpers, so an unknown name
 * or index yields null or -1 rather than an exception. Parameter containers are made by reflection
 * from type names that ParameterHelper lists per behavior type, and the reverse conversions from
 * index to name use the same enums.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Combat;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class CombatParticipantDelegateHolder : IDelegateHolder
    {
        /// <summary>
        /// Static name tables read by GetParameterTypeNames, GetDelegateNames and
        /// GetParameterNames; its static constructor runs once, before the first access to any of
        /// them.
        /// </summary>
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

        /// <summary>
        /// Each array is indexed by the integer value of its family's enum, and the action, cancel
        /// and attach arrays of one family share that index: GetActionDelegate,
        /// GetActionCancelDelegate and GetActionAttachDelegate all resolve a name through
        /// EActionType.
        /// </summary>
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

        #region IDelegateHolder

        public BehaviorAction.DelegateType GetActionDelegate(string _name)
        {
            // A name missing from EActionType gives -1, which At turns into null; a defined name
            // whose value lies past the end of a shorter or unbuilt array also gives null.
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
            // The index selects a type name from the parameterized-action list in ParameterMap,
            // which CreateParameterContainer(string) then instantiates.
            return CreateParameterContainer(EBehaviorType.BehaviorActionParameterized, _index);
        }

        public IParameterContainer CreateConditionalParameterContainer(int _index)
        {
            return CreateParameterContainer(EBehaviorType.ConditionalParameterized, _index);
        }

        public IParameterContainer CreateParameterContainer(string _name)
        {
            // Type.GetType finds a name without an assembly qualifier only in the calling assembly
            // or the core library and returns null otherwise; a null name throws instead.
            System.Type type = System.Type.GetType(_name);
            // Activator needs a parameterless constructor, and the cast throws if the created type
            // does not implement IParameterContainer.
            return type != null ? (IParameterContainer)System.Activator.CreateInstance(type) : null;
        }

        public string ConvertActionIndexToString(int _index)
        {
            // Looks the index up as a member of the enum; an index with no member, such as -1,
            // gives null.
            return NameOf(typeof(EActionType), _index);
        }

        public string ConvertActionParameterizedIndexToString(int _index)
        {
            return NameOf(typeof(EActionParameterizedType), _index);
        }

        public string ConvertConditionalIndexToString(int _index)
        {
            return NameOf(typeof(EConditionalType), _index);
        }

        public string ConvertConditionalParameterizedIndexToString(int _index)
        {
            return NameOf(typeof(EConditionalParameterizedType), _index);
        }

        public int ConvertActionStringToIndex(string _name)
        {
            // Matching is exact and case-sensitive; a null, empty or differently cased name gives
            // -1.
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
            return ParameterHelper.ParameterTypeNames;
        }

        public string[] GetDelegateNames(EBehaviorType _behaviorType)
        {
            string[] names;
            // Null both when the table was not built and when it has no entry for that behavior
            // type; callers must handle both cases the same way.
            return ParameterHelper.DelegateMap != null && ParameterHelper.DelegateMap.TryGetValue(_behaviorType, out names) ? names : null;
        }

        public string[] GetParameterNames(EBehaviorType _behaviorType)
        {
            string[] names;
            return ParameterHelper.ParameterMap != null && ParameterHelper.ParameterMap.TryGetValue(_behaviorType, out names) ? names : null;
        }

        public BehaviorAction.AttachDelegateType GetDefaultAttachDelegate()
        {
            // An anonymous method with no parameter list fits any parameter list without out
            // parameters, so this serves as an attach delegate that does nothing; each call makes
            // a new delegate object.
            return delegate { };
        }

        private IParameterContainer CreateParameterContainer(EBehaviorType _behaviorType, int _index)
        {
            string[] names = GetParameterNames(_behaviorType);
            // The index is checked against the list before it is used; a negative or too large
            // index, or a missing list, gives null.
            return names != null && _index >= 0 && _index < names.Length ? CreateParameterContainer(names[_index]) : null;
        }

        private static T At<T>(T[] _delegates, int _index) where T : class
        {
            // The class constraint lets null be the answer for a missing array or an out-of-range
            // index.
            return _delegates != null && _index >= 0 && _index < _delegates.Length ? _delegates[_index] : null;
        }

        private static string NameOf(System.Type _enumType, int _index)
        {
            // Enum.IsDefined expects the boxed int to match the enum's underlying type, so these
            // enums must be int-based for this lookup to work.
            return System.Enum.IsDefined(_enumType, _index) ? System.Enum.GetName(_enumType, _index) : null;
        }

        private static int IndexOf(System.Type _enumType, string _name)
        {
            // Parse runs only after IsDefined has accepted the exact name, so it cannot fail here
            // on an unknown member.
            return _name != null && System.Enum.IsDefined(_enumType, _name) ? (int)System.Enum.Parse(_enumType, _name) : -1;
        }

        #endregion
    }
}
