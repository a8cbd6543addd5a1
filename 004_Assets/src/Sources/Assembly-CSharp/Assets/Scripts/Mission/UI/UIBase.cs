using Assets.Scripts.Mission.Logic;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame.Behaviours;
using SharedBaseLib;

namespace Assets.Scripts.Mission.UI
{
    public abstract class UIBase : UISubSystemLayout
    {
        public abstract UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get; }

        public abstract UIBaseBehaviour Details { get; }

        private UIRoot m_uiRoot;

        public bool IsActive { get; protected set; }

        public bool IsActiveOnSceneLoaded { get; protected set; }

        public bool IsInitialized { get; protected set; }

        public bool HasMissionEnded { get; private set; }

        public virtual void UpdateFrame(float _deltaTime)
        {
        }

        public virtual void OnSceneLoaded()
        {
        }

        public virtual void OnSceneUnload()
        {
        }

        public virtual void OnCameraCreated()
        {   
        }

        public virtual void OnSharedUILoaded()
        {
        }

        /// <summary>
        /// Shows or hides the subsystem's widgets.
        /// </summary>
        public virtual void SetVisible(bool _value)
        {
            UIBaseBehaviour details = Details;
            if (details != null)
            {
                details.SetVisibility(_value);
            }
        }
        
        public virtual void OnUIAlignmentChanged(bool _isRightHanded)
        {
        }

        public virtual void OnMissionEnded()
        {
        }

        public virtual void OnMissionOutroStarted()
        {
        }

        public virtual void OnMissionLoad()
        {
        }

        public virtual void OnMissionLoaded()
        {
        }

        public virtual void OnMissionUnload()
        {
        }

        public virtual void OnMissionUnloaded()
        {
        }
    }
}
