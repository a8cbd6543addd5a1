/*
 * Base class for UI subsystems built around one widget behaviour. Subclasses name their screen
 * widget and return their UIBaseBehaviour through Details. The base routes gameObject, SetVisible,
 * UpdateTransformations and TearDownSprites to that behaviour, and each of them does nothing while
 * Details is null. It also offers overridable lifecycle hooks and state flags; only UIBase itself
 * can set HasMissionEnded.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame.Behaviours;
using SharedBaseLib;
using System;
using Assets.Scripts.Mission.HUD;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    public abstract class UIBase : UISubSystemLayout, IUiSubSystem
    {
        public abstract UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get; }

        public abstract UIBaseBehaviour Details { get; }

        private UIRoot m_uiRoot;

        public bool IsActive { get; protected set; }

        public bool IsActiveOnSceneLoaded { get; protected set; }

        public bool IsInitialized { get; protected set; }

        public bool HasMissionEnded { get; private set; }

        /// <summary>
        /// The game object of the subsystem's widget (null while it has none).
        /// </summary>
        public GameObject gameObject
        {
            get { return Details != null ? Details.gameObject : null; }
        }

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

        public virtual void OnUICameraInitialized()
        {
        }

        public virtual bool InitiallyVisible
        {
            // Defaults to true; a subclass overrides this to report a different starting
            // visibility.
            get { return true; }
        }

        /// <summary>
        /// Shows or hides the subsystem's widgets.
        /// </summary>
        public virtual void SetVisible(bool _value)
        {
            // Reading Details once makes the null check and the call use the same object.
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

        /// <summary>
        /// Keeps the subsystem's widgets at the side or corner of the screen its ScreenAnchor names.
        /// </summary>
        protected void UpdateTransformations()
        {
            UIBaseBehaviour details = Details;
            // Returns without moving anything when there is no widget, or when ScreenAnchor is not
            // a named member, such as an undeclared combination of bits.
            if (details == null || !Enum.IsDefined(typeof(ScreenAnchor), ScreenAnchor))
            {
                return;
            }
            // The cast keeps the number, so ScreenAnchor values must use the same bits as
            // Direction for the tests below to work.
            Direction anchor = (Direction)ScreenAnchor;
            // Offsets are half the screen from the parent's origin, and Left is tested before
            // Right, Top before Bottom. Example: a 1024 by 768 screen with Top and Left gives
            // (-512, 384); with no horizontal bit, x is 0.
            float x = (anchor & Direction.Left) != 0 ? -Screen.width * 0.5f : (anchor & Direction.Right) != 0 ? Screen.width * 0.5f : 0.0f;
            float y = (anchor & Direction.Top) != 0 ? Screen.height * 0.5f : (anchor & Direction.Bottom) != 0 ? -Screen.height * 0.5f : 0.0f;
            details.transform.localPosition = new Vector3(x, y, details.transform.localPosition.z);
        }

        /// <summary>
        /// Stops drawing the subsystem's sprites (at the end of the mission).
        /// </summary>
        protected void TearDownSprites()
        {
            UIBaseBehaviour details = Details;
            if (details == null)
            {
                return;
            }
            // The true argument includes inactive children, and the search also covers the details
            // object itself.
            foreach (UISprite sprite in details.GetComponentsInChildren<UISprite>(true))
            {
                // Only the sprite components are disabled; their game objects stay active.
                sprite.enabled = false;
            }
        }
    }
}
