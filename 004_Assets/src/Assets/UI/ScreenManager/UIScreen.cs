using System.Collections.Generic;
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;
using CameraMenuManager = Assets.Scripts.UI.EnvironmentBridge.CameraMenuManager;

namespace Assets.Scripts.UI.ScreenManager
{
    [AddComponentMenu("UI/Screen")]
    public class UIScreen : MonoBehaviour
    {
        public delegate void ChangedDelegate(UIScreen _old, UIScreen _new);

        public event ChangedDelegate OnLooseFocus;

        public event System.Action OnActivate, OnScreenInit, OnScreenActivate, OnScreenDeActivate;

        [SerializeField]
        private UITweener m_in;

        [SerializeField]
        private UITweener m_out;

        [SerializeField]
        private bool m_modal;

        [SerializeField]
        private bool m_showTutorial;

        [SerializeField]
        private CameraMenuManager.EType m_cameraPosition;

        [SerializeField]
        private EScreenID m_id;

        public EScreenID m_previousScreen;

        /// <summary>The dialog background the screen shows behind itself.</summary>
        protected UIScreenDataManager.EDialog m_dialog;

        public List<EventDelegate> onInit, onEnter, onExit, onActivate, onDeActivate, onGainFocus, onLooseFocus, onScreenDeActivated;

        public CameraMenuManager.EType CameraPosition
        {
            set{}
        }

        public bool Modal { get; protected set; }

        public bool Active
        {
            set{}
        }

        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDisable()
        {
        }

        public virtual void Init()
        {
        }

        public void Enter()
        {
        }

        public void Exit()
        {
        }

        public void Activate()
        {
        }

        public void DeActivate()
        {
        }

        public void GainFocus()
        {
        }

        public void LooseFocus(UIScreen _old, UIScreen _new)
        {
        }

        void OnDestroy()
        {
        }

        private void ClearListeners()
        {
        }

        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        private void DiagnoseListeners(List<EventDelegate> _listeners)
        {
        }

        protected virtual void DoEnter()
        {
        }

        protected virtual void DoExit()
        {
        }

        protected virtual void DoActivate()
        {
        }

        protected virtual void DoDeActivate()
        {
        }

        protected virtual void DoGainFocus()
        {
        }

        protected virtual void DoLooseFocus()
        {
        }

        protected virtual void OnDestroyScreen()
        {
        }

        /// <summary>The screen ids under the names the tutorial flows use, joined to <see cref="EScreenID"/>.</summary>
        public static class EUIScreenId
        {
            public const EScreenID DecryptionScreen = EScreenID.UIDecrytionScreen;
            public const EScreenID AssassinInventoryScreen = EScreenID.AssassinInventory;
        }
    }
}
