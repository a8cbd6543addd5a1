/*
 * Pause button widget. On scene load it fetches its behaviour and adds a click listener that
 * toggles between pausing and resuming the mission. It is hidden when the outro starts, and its
 * behaviour is destroyed on scene unload.
 */
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.HUD
{
    public class UIPause : UIBase
    {

        #region Fields
        private UIPauseBehaviour m_pauseBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.Pause; } }

        public override UIBaseBehaviour Details { get { return m_pauseBehaviour; } }
        #endregion Fields
        
        #region Public Functions

        public UIPause() { }

        //used to broadcast to all system the OnSceneLoaded method
        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            Init();
        }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            m_pauseBehaviour.Destroy();
            
        }

        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }

        public override void OnMissionEnded()
        {
        }
        #endregion

        public override void OnMissionOutroStarted()
        {
            SetVisible(false);
        }

        public void Init()
        {
            m_pauseBehaviour = new UIPauseBehaviour();
            // The new instance is handed to GetBehaviour, and its result replaces it before the
            // listener is attached.
            m_pauseBehaviour = UIScreenWidgetManager.Instance.GetBehaviour(ScreenWidgetType, m_pauseBehaviour);
            m_pauseBehaviour.controls.Button.ButtonComponent.onClick.AddListener(OnTapPause);
        }

        #region pause
        public void OnTapPause()
        {
            // The static pause state decides the branch: a paused game is resumed, otherwise it is
            // paused in EPauseMode.Pause mode.
            if(MissionManager.IsPause) MissionManager.Instance.ResumeGame();
            else MissionManager.Instance.PauseGame(Mission.EPauseMode.Pause);
        }
        #endregion
    }
}
