/*
 * Minimap HUD subsystem that forwards its lifecycle calls to a UIMiniMapBehaviour. The behaviour
 * is fetched from UIScreenWidgetManager only in OnSceneLoaded, so UpdateFrame, OnMissionLoaded,
 * OnMissionUnload and OnSceneUnload all need the scene to have been loaded first. Per-frame work
 * happens entirely in the behaviour, and no layout refresh runs here.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.Mission.HUD
{
	public class UIMiniMap : UIBase
	{
	    UIMiniMapBehaviour m_uiMiniMapBehaviour;

	    public UIMiniMap()
	    {
            
	    }

	    public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.MiniMap; } }

	    public override UIBaseBehaviour Details { get { return m_uiMiniMapBehaviour; } }

	    public override void UpdateFrame(float _deltaTime)
	    {
            m_uiMiniMapBehaviour.UpdateFrame(_deltaTime);
	    }

	    //used to broadcast to all system the OnSceneLoaded method
	    public override void OnSceneLoaded()
	    {
	        base.OnSceneLoaded();
	        // Init only calls InitLogic, which fetches and initialises the behaviour.
	        Init();
	    }

	    public override void OnSceneUnload()
	    {
	        base.OnSceneUnload();
	        m_uiMiniMapBehaviour.Destroy();
	    }

	    public override void SetVisible(bool _value)
	    {
	        base.SetVisible(_value);
        }

	    public override void OnMissionEnded()
        {
        }

	    public override void OnMissionOutroStarted()
        {
        }

        public override void OnMissionLoaded()
        {
            m_uiMiniMapBehaviour.OnMissionLoaded();
        }

        public override void OnMissionUnloaded()
        {
        }
	    
        public override void OnMissionUnload()
        {
            base.OnMissionUnload();
            // The base unload runs before the behaviour's own unload.
            m_uiMiniMapBehaviour.OnMissionUnload();
        }

        #region Init
        
        void Init()
        {
            InitLogic();
        }

	    void InitLogic()
	    {
            // the minimap's widget of the HUD
            m_uiMiniMapBehaviour = UIScreenWidgetManager.Instance.GetBehaviour<UIMiniMapBehaviour>(ScreenWidgetType, null);
            // The fetched behaviour is initialised at once, before any mission has loaded.
            m_uiMiniMapBehaviour.Init();
		}
        #endregion

        #region UI Update
        
        void OnAreasChanged()
		{
		}
        #endregion
    }
}
