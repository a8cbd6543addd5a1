using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Actions;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals;
using AssetBundleData;
using Database;
using SharedBaseLib;
using SharedBaseLib.Core;
using SharedDataLib;
using UnityEngine;
using AssetBundleInfo = SharedDataLib.Store.AssetBundleInfo;
using SolraDor;

namespace Assets.Scripts.Crowd
{
    internal class CrowdDelegateHolder : IDelegateHolder
    {
        public static class ParameterHelper
        {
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

        private BehaviorAction.DelegateType[] m_actionDelegates;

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
    }
}
