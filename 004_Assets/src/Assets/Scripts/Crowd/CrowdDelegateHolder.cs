/*
 * Supplies the crowd's behaviour tree with delegates and parameter containers looked up by name.
 * Each Get...Delegate method converts the name to an index through the matching enum and reads
 * that slot of a delegate array with At, which returns null on any miss. The arrays must therefore
 * be ordered by enum value. Only actions, keyed by EActionType, and parameterized conditionals,
 * keyed by EConditionalParameterizedType, have a name mapping. The other two kinds convert every
 * name to -1, so their lookups always return null. Parameter containers are made by reflection
 * from type names held in ParameterHelper's maps.
 */
using System;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals;
using AssetBundleData;
using Database;
using SharedBaseLib;
using SharedBaseLib.Core;
using SharedDataLib;
using UnityEngine;
using SolraDor;

namespace Assets.Scripts.Crowd
{
    internal class CrowdDelegateHolder : IDelegateHolder
    {
        public static class ParameterHelper
        {
            /// <summary>
            /// ParameterHelper's fields are static readonly, so they can be assigned only in its
            /// static constructor, which runs once before first use.
            /// </summary>
            public static readonly string[] ParameterTypeNames;
            public static readonly System.Collections.Generic.Dictionary<EBehaviorType, string[]> DelegateMap;
            public static readonly System.Collections.Generic.Dictionary<EBehaviorType, string[]> ParameterMap;
            private static readonly string[] m_actionParameters;
            private static readonly string[] m_conditionalParameters;

            static ParameterHelper()
            {
            }
        }

        #region Variables

        /// <summary>
        /// Slot i belongs to the enum member whose value is i; a delegate placed in the wrong slot
        /// is handed out under another name.
        /// </summary>
        private BehaviorAction.DelegateType[] m_actionDelegates;

        /// <summary>
        /// The plain, cancel and attach arrays are all read with the same index, so for any one
        /// action name they must line up.
        /// </summary>
        private BehaviorAction.CancelDelegateType[] m_actionCancelDelegates;

        private BehaviorAction.AttachDelegateType[] m_actionAttachDelegates;

        private BehaviorActionParameterized.DelegateType[] m_actionParameterizedDelegates;

        private BehaviorActionParameterized.CancelDelegateType[] m_actionParameterizedCancelDelegates;

        private BehaviorActionParameterized.AttachDelegateType[] m_actionParameterizedAttachDelegates;

        private Conditional.DelegateType[] m_conditionalDelegates;

        private ConditionalParameterized.DelegateType[] m_conditionalParameterizedDelegates;

        #endregion

        private CrowdRuntimeData RuntimeData { get; set; }

        public void Prepare(CrowdRuntimeData _runtimeData)
        {
        }

        private void PrepareNodePath()
        {
        }

        public void Crowd_PlayHotspotReaction_Cancel()
        {
        }

        public void Crowd_StopAtStation_Cancel()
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
            // Example: an unknown name converts to -1, and At turns that into null instead of
            // throwing.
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
            // ConvertActionParameterizedStringToIndex always returns -1, so this lookup and the
            // two after it always return null, whatever the arrays hold.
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
            // ConvertConditionalStringToIndex always returns -1, so this always returns null.
            return At(m_conditionalDelegates, ConvertConditionalStringToIndex(_name));
        }

        public ConditionalParameterized.DelegateType GetConditionalParameterizedDelegate(string _name)
        {
            return At(m_conditionalParameterizedDelegates, ConvertConditionalParameterizedStringToIndex(_name));
        }

        // note: the crowd has no parameterized actions
        public IParameterContainer CreateActionParameterContainer(int _index)
        {
            return null;
        }

        public IParameterContainer CreateConditionalParameterContainer(int _index)
        {
            // Example: with two parameterized conditional names, index 1 creates the second type
            // and index 2 returns null.
            string[] names = GetParameterNames(EBehaviorType.ConditionalParameterized);
            return names != null && _index >= 0 && _index < names.Length ? CreateParameterContainer(names[_index]) : null;
        }

        public IParameterContainer CreateParameterContainer(string _name)
        {
            // Type.GetType finds a type by plain name only in the calling assembly or mscorlib;
            // elsewhere it needs an assembly-qualified name, and an unknown name gives null.
            Type type = Type.GetType(_name);
            // The type needs a public parameterless constructor for Activator.CreateInstance, and
            // the cast throws InvalidCastException if the type does not implement
            // IParameterContainer.
            return type != null ? (IParameterContainer)Activator.CreateInstance(type) : null;
        }

        public string ConvertActionIndexToString(int _index)
        {
            // The IsDefined check returns null for undefined numbers such as -1, which ToString
            // would otherwise print as bare numbers.
            return Enum.IsDefined(typeof(EActionType), _index) ? ((EActionType)_index).ToString() : null;
        }

        public string ConvertActionParameterizedIndexToString(int _index)
        {
            return null;
        }

        public string ConvertConditionalIndexToString(int _index)
        {
            return null;
        }

        public string ConvertConditionalParameterizedIndexToString(int _index)
        {
            return Enum.IsDefined(typeof(EConditionalParameterizedType), _index) ? ((EConditionalParameterizedType)_index).ToString() : null;
        }

        public int ConvertActionStringToIndex(string _name)
        {
            return IndexOf(typeof(EActionType), _name);
        }

        public int ConvertActionParameterizedStringToIndex(string _name)
        {
            return -1;
        }

        public int ConvertConditionalStringToIndex(string _name)
        {
            return -1;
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
            // Null when the map has not been assigned or has no entry for the given kind.
            return ParameterHelper.DelegateMap != null && ParameterHelper.DelegateMap.TryGetValue(_behaviorType, out names) ? names : null;
        }

        public string[] GetParameterNames(EBehaviorType _behaviorType)
        {
            string[] names;
            return ParameterHelper.ParameterMap != null && ParameterHelper.ParameterMap.TryGetValue(_behaviorType, out names) ? names : null;
        }

        public BehaviorAction.AttachDelegateType GetDefaultAttachDelegate()
        {
            // An anonymous method with no parameter list converts to any delegate type without out
            // parameters, so it fits AttachDelegateType and ignores the arguments it receives.
            return delegate { };
        }

        private static T At<T>(T[] _delegates, int _index) where T : class
        {
            return _delegates != null && _index >= 0 && _index < _delegates.Length ? _delegates[_index] : null;
        }

        private static int IndexOf(Type _enumType, string _name)
        {
            // Enum.IsDefined with a string matches member names exactly, including case, so
            // numeric strings such as "3" and other casings give -1. The int cast works when the
            // enum's underlying type is int.
            return _name != null && Enum.IsDefined(_enumType, _name) ? (int)Enum.Parse(_enumType, _name) : -1;
        }

        #endregion
    }
}
