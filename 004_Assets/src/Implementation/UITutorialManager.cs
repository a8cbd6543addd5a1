using System;

using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame.Behaviours;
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
            TutorialHandler.Manager = this;
        }

        public void RegisterId(UITutorialId _id)
        {
            m_TutorialWidgets[_id.FullPath ?? _id.Identifier] = _id.gameObject;
        }

        public void UnRegisterId(UITutorialId _id)
        {
            m_TutorialWidgets.Remove(_id.FullPath ?? _id.Identifier);
        }

        public void RegisterToFlow(TutorialFlowManager.EFlowId _flow, ITutorialFlowable _tutorial)
        {
        }

        public void UnRegisterToFlow(TutorialFlowManager.EFlowId _flow, ITutorialFlowable _tutorial)
        {
        }

        public void SetFirstAvailableStep(TutorialFlowManager.EFlowId _flow)
        {
        }

        public void SetStepInFlow(TutorialFlowManager.EFlowId _flow, STutorialFlowId _id)
        {
        }

        public void StepNextInFlow(TutorialFlowManager.EFlowId _flow)
        {
        }

        public void BeginIncreaseTutorialCounter(TutorialFlowManager.EFlowId _flow, AsyncCallback _callback = null, Int64? _currentCounter = null)
        {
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
