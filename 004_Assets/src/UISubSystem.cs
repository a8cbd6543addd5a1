/*
 * Abstract base for HUD subsystems. It keeps a list of sprite definitions added through AddSprite
 * and an active flag that only subclasses can set. It also declares virtual lifecycle hooks for
 * scene, camera, shared UI, mission load, end, outro and unload, alignment and visibility, which
 * do nothing by default. UpdateFrame is the one abstract member every subclass must supply.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame;

public abstract class UISubSystem : UISubSystemLayout, IUISubSystemLayout, IUiSubSystem
{
    private readonly List<ISpriteControlDefinition> m_Sprites = new List<ISpriteControlDefinition>();
    private bool m_isActive;

    public UISubSystem()
    {
    }

    public bool IsActive
    {
        get
        {
            return m_isActive;
        }
        protected set
        {
            m_isActive = value;
        }
    }

    /// <summary>
    /// True unless a subclass overrides it.
    /// </summary>
    public virtual bool InitiallyVisible
    {
        get
        {
            return true;
        }
    }

    public abstract void UpdateFrame(float _deltaTime);

    public void AddSprite(ISpriteControlDefinition _val)
    {
        // No duplicate check is made; the same definition can be added twice.
        m_Sprites.Add(_val);
    }

    public virtual void TearDownSprites()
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

    public virtual void OnUICameraInitialized()
    {
    }

    public virtual void OnMissionEnded()
    {
    }

    public virtual void OnMissionOutroStarted()
    {
    }

    public virtual void OnUIAlignmentChanged(bool _isRightHanded)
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

    public virtual void SetVisible(bool _visible)
    {
    }
}
