/*
 * Implements the loading screen as a UIBase subsystem for the LoadingScreen widget. It has a
 * static Instance and an EState of Hide, Open, WaitForTap or FadeOut. It also has private methods
 * taking scene loader progress and steps, mission state changes and screen taps. Its Details is
 * m_screenDetails, so the base class helpers act on that object.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.LoadingScreen;
using System;
using SolraDor;
using UnityEngine;

using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.UI
{
    public class UILoadingScreen : UIBase
    {
        public enum EState
        {
            Hide,
            Open,
            WaitForTap,
            FadeOut
        }

        private EState m_state;
        private bool m_openAfterSharedUILoaded;
        private UILoadingScreenDetails m_screenDetails;

        /// <summary>
        /// Static, and only this class can assign it.
        /// </summary>
        public static UILoadingScreen Instance { get; private set; }

        public  float           Progress    { set {} }

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.LoadingScreen; } }

        public override Assets.Scripts.UI.Ingame.Behaviours.UIBaseBehaviour Details { get { return m_screenDetails; } }

        public override void UpdateFrame(float _deltaTime)
        {
        }

        /// <summary>
        /// Overrides UIBase.SetVisible, so the base forwarding to Details runs only if this
        /// override calls it.
        /// </summary>
        public override void SetVisible(bool _value)
        {

        }

        public override void OnMissionUnloaded()
        {
        }

        public void Open()
        {
        }

        private void OpenNow()
        {
        }

        private void UpdateDetailScreen()
        {
        }

        public void Close()
        {
        }

        private void OnTapScreen()
        {
        }

        private void OnScreenClosed()
        {
        }

        private void OnSceneLoaderProgress(int _progress)
        {
        }

        private void OnSceneLoaderStep(SceneLoader.ELoadingStep _step)
        {
        }

        private void OnMissionStateChanged(global::Mission.EMissionState _state)
        {
        }

        private void ActivateWaitForTap()
        {
        }
        
        public UILoadingScreen()
        {
        }

        private void Init()
        {
        }
    }
}
