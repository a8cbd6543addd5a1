using System;

using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.UI.State.ProfileManager;
using Assets.Scripts.UI.Tutorial;

using SharedBaseLib;
using SharedBaseLib.Core;

using UnityEngine;

using AcierProtocol;

namespace Assets.Scripts.UI.Ingame.Implementation
{
    public class UITutorialManager : UISubSystem
    {
        private readonly BBDictionary<String, GameObject> m_ActiveHighlightFX = new BBDictionary<String, GameObject>();
        private readonly BBDictionary<string, GameObject> m_TutorialWidgets = new BBDictionary<String, GameObject>();
        private readonly BBDictionary<GameObject, Boolean> m_TutorialWidgetsVisibility = new BBDictionary<GameObject, Boolean>();
        private readonly BBHashSet<GameObject> m_IgnoreInputWidgets = new BBHashSet<GameObject>();
        private Boolean m_CheckInput;
        private readonly BBList<TutorialUiEvent> m_WaitingEvents = new BBList<TutorialUiEvent>();
        private readonly BBDictionary<TutorialFlowManager.EFlowId, TutorialFlowManager> m_flowManagers = new BBDictionary<TutorialFlowManager.EFlowId, TutorialFlowManager>();
        private readonly UiMain m_main;

        /// <summary>The tutorial manager of the in-game UI: the widgets with a tutorial id are registered with it.</summary>
        public UITutorialManager(UiMain _main)
        {
            m_main = _main;
            // TutorialHandler holds the manager made last.
            TutorialHandler.Manager = this;
        }

        public void RegisterId(UITutorialId _id)
        {
            // The key is FullPath, or Identifier when FullPath is null; a second widget with the
            // same key replaces the first.
            m_TutorialWidgets[_id.FullPath ?? _id.Identifier] = _id.gameObject;
        }

        public void UnRegisterId(UITutorialId _id)
        {
            // Uses the same key as RegisterId, so FullPath and Identifier must not change while
            // the widget is registered.
            m_TutorialWidgets.Remove(_id.FullPath ?? _id.Identifier);
        }

        /// <summary>
        /// Adds the tutorial to the flow (made the first time); once the tutorial completes, the flow's counter is raised
        /// from the tutorial's step and the flow steps on.
        /// </summary>
        public void RegisterToFlow(TutorialFlowManager.EFlowId _flow, ITutorialFlowable _tutorial)
        {
            if (!m_flowManagers.ContainsKey(_flow))
                m_flowManagers[_flow] = new TutorialFlowManager();
            m_flowManagers[_flow].Add(_tutorial);

            TutorialFlowBase flow = _tutorial as TutorialFlowBase;
            if (flow != null)
                flow.AddEventDelegate(() => BeginIncreaseTutorialCounter(_flow, _result => StepNextInFlow(_flow), _tutorial.Index.Id));
        }

        public void UnRegisterToFlow(TutorialFlowManager.EFlowId _flow, ITutorialFlowable _tutorial)
        {
            // Unknown flows are ignored here and in the step methods below.
            if (m_flowManagers.ContainsKey(_flow))
                m_flowManagers[_flow].Remove(_tutorial);
        }

        public void SetFirstAvailableStep(TutorialFlowManager.EFlowId _flow)
        {
            if (m_flowManagers.ContainsKey(_flow))
                m_flowManagers[_flow].SetFirstAvailableStep();
        }

        public void SetStepInFlow(TutorialFlowManager.EFlowId _flow, STutorialFlowId _id)
        {
        }

        public void StepNextInFlow(TutorialFlowManager.EFlowId _flow)
        {
            if (m_flowManagers.ContainsKey(_flow))
                m_flowManagers[_flow].NextStep();
        }

        /// <summary>
        /// Raises the flow's counter on the server (the first contact's: the profile's TutorialFirstContactStep) by one
        /// step; with a current counter, only while the profile's counter still stands there (a step counts once).
        /// </summary>
        public void BeginIncreaseTutorialCounter(TutorialFlowManager.EFlowId _flow, AsyncCallback _callback = null, Int64? _currentCounter = null)
        {
            ProfileManager profileManager = ProfileManager.Instance;
            // When the profile is past the given counter, nothing is sent and _callback is never
            // called, so a flow waiting on it does not step on.
            if (_currentCounter.HasValue && AcierClientLogic.FirstContact.Step(profileManager.UserProfile) != _currentCounter.Value)
                return;

            // Always raises the counter by exactly one.
            profileManager.IncCounter(ECounterType.TutorialFirstContactStep, 1, _callback);
        }

        private void OnTutorialUiEvent(TutorialUiEvent _event)
        {
        }

        public override void UpdateFrame(Single _deltaTime)
        {
        }

        private void SynchronizeVisiblity(TutorialUiEvent evt, GameObject go)
        {
        }

        #region Unity+Mission hooks

        public override void OnMissionLoad()
        {
        }

        public override void OnMissionUnload()
        {
        }
        #endregion
    }
}
