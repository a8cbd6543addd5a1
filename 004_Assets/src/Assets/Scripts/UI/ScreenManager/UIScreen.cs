/*
 * Base class of every UI screen. Init runs once at registration. Enter runs Activate, an optional
 * camera move, DoEnter, onEnter, the in tween and then GainFocus. Exit runs DoExit, onExit and
 * OnExit, then DeActivate, either at once or when the out tween finishes. Each step runs its
 * protected virtual Do* hook first, then the inspector-wired EventDelegate lists, then the C#
 * events. Awake makes every list non-null, and OnDestroy clears all listeners.
 */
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

        /// <summary>
        /// Receives both the screen losing focus and the one taking it; UIScreenManager passes the
        /// old screen itself as _old.
        /// </summary>
        public event ChangedDelegate OnLooseFocus;

        /// <summary>
        /// OnActivate and OnScreenActivate fire back to back in Activate, in that order.
        /// OnScreenInit fires in Init after onInit. OnScreenDeActivate fires in DeActivate, before
        /// the object is turned off.
        /// </summary>
        public event System.Action OnActivate, OnScreenInit, OnScreenActivate, OnScreenDeActivate;

        /// <summary>Raised when the screen is left.</summary>
        public event System.Action OnExit;

        /// <summary>Raised once the screen is activated and its activation listeners have run.</summary>
        public event System.Action OnActivateFinish;

        [SerializeField]
        private UITweener m_in;

        [SerializeField]
        private UITweener m_out;

        /// <summary>
        /// Copied into Modal in Awake; later changes to this field do not reach Modal.
        /// </summary>
        [SerializeField]
        private bool m_modal;

        [SerializeField]
        private bool m_showTutorial;

        /// <summary>
        /// Where Enter tweens the hub camera. EType.None leaves the camera where it is, and so does
        /// a modal screen.
        /// </summary>
        [SerializeField]
        private CameraMenuManager.EType m_cameraPosition;

        [SerializeField]
        private EScreenID m_id;

        /// <summary>
        /// Public, and written by UIScreenManager.SwitchTo only when the switch is remembered in
        /// history. A screen reached by going back keeps its old value.
        /// </summary>
        public EScreenID m_previousScreen;

        /// <summary>The dialog background the screen shows behind itself.</summary>
        protected UIScreenDataManager.EDialog m_dialog;

        /// <summary>
        /// Public so the inspector can wire them. Awake replaces any null list with an empty one,
        /// so the Execute calls below start from real lists. ClearListeners empties them when the
        /// screen is destroyed.
        /// </summary>
        public List<EventDelegate> onInit, onEnter, onExit, onActivate, onDeActivate, onGainFocus, onLooseFocus, onScreenDeActivated;

        public CameraMenuManager.EType CameraPosition
        {
            set { m_cameraPosition = value; }
        }

        /// <summary>
        /// Set from m_modal in Awake; subclasses can change it later. A modal screen skips the
        /// camera tween in Enter.
        /// </summary>
        public bool Modal { get; protected set; }

        /// <summary>The id the screen manager knows the screen by.</summary>
        public EScreenID ID
        {
            get { return m_id; }
        }

        public bool Active
        {
            // Write-only. Turning it off deactivates the whole game object, so Unity stops its
            // updates and coroutines.
            set { gameObject.SetActive(value); }
        }

        /// <summary>The screen's audio component (its sounds), or null when it has none.</summary>
        public MonoBehaviour AudioComponent
        {
            // Looked up again on every read; nothing is cached.
            get { return GetComponent<Assets.Scripts.UI.NGUIExtentions.UIPlayAudio>(); }
        }

        /// <summary>
        /// Virtual so subclasses can extend it. An override must call base.Awake, as
        /// UILoadingOverlay does, or Modal stays unset and the listener lists may stay null.
        /// </summary>
        protected virtual void Awake()
        {
            Modal = m_modal;
            onInit = onInit ?? new List<EventDelegate>();
            onEnter = onEnter ?? new List<EventDelegate>();
            onExit = onExit ?? new List<EventDelegate>();
            onActivate = onActivate ?? new List<EventDelegate>();
            onDeActivate = onDeActivate ?? new List<EventDelegate>();
            onGainFocus = onGainFocus ?? new List<EventDelegate>();
            onLooseFocus = onLooseFocus ?? new List<EventDelegate>();
            onScreenDeActivated = onScreenDeActivated ?? new List<EventDelegate>();
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDisable()
        {
        }

        public virtual void Init()
        {
            EventDelegate.Execute(onInit);
            if (OnScreenInit != null)
            {
                OnScreenInit();
            }
        }

        /// <summary>Shows the screen: activates it, plays its in tween and gives it the focus.</summary>
        public void Enter()
        {
            // Activate comes first, so the object is already active when DoEnter, the onEnter
            // listeners and the tween run on it.
            Activate();
            if (!Modal && m_cameraPosition != CameraMenuManager.EType.None)
            {
                // note: the hub's camera goes to the screen's location (a modal popup leaves it on the screen under it);
                // screens that wait for it (the EULA) show then
                CameraMenuManager.PlayTween(m_cameraPosition, 0f, 0f);
            }
            DoEnter();
            EventDelegate.Execute(onEnter);
            if (m_in != null)
            {
                // Resetting before playing restarts the tween from its beginning, even if it ran
                // before or is still playing.
                m_in.ResetToBeginning();
                m_in.PlayForward();
            }
            // Focus is given last, after the in tween has started, so focus listeners see a screen
            // that has fully entered.
            GainFocus();
        }

        /// <summary>Leaves the screen: plays its out tween, then deactivates it.</summary>
        public void Exit()
        {
            DoExit();
            EventDelegate.Execute(onExit);
            if (OnExit != null)
            {
                OnExit();
            }
            // An out tween on an inactive object never updates, so its onFinished, and with it
            // DeActivate, would never come. In that case, or with no tween, the screen deactivates
            // at once.
            if (m_out != null && m_out.gameObject.activeInHierarchy)
            {
                // Added with the one-shot flag, so DeActivate runs once for this Exit and does not
                // pile up across repeated exits.
                EventDelegate.Add(m_out.onFinished, DeActivate, true);
                m_out.ResetToBeginning();
                m_out.PlayForward();
            }
            else
            {
                DeActivate();
            }
        }

        /// <summary>Shows the screen; _onFadedIn is called once its in tween is done (at once without one).</summary>
        public void FadeIn(System.Action _onFadedIn)
        {
            Enter();
            if (_onFadedIn == null)
            {
                return;
            }
            // A disabled in tween is treated like no tween: waiting on it could leave the callback
            // uncalled, so the callback runs at once.
            if (m_in != null && m_in.enabled)
            {
                // The lambda wraps the System.Action because EventDelegate.Add takes its own
                // callback type. The one-shot flag makes it fire for this fade only.
                EventDelegate.Add(m_in.onFinished, () => _onFadedIn(), true);
            }
            else
            {
                _onFadedIn();
            }
        }

        public void Activate()
        {
            // The object is switched on before the hooks, so DoActivate and the listeners run on
            // an active object.
            Active = true;
            DoActivate();
            EventDelegate.Execute(onActivate);
            if (OnActivate != null)
            {
                OnActivate();
            }
            if (OnScreenActivate != null)
            {
                OnScreenActivate();
            }
            if (OnActivateFinish != null)
            {
                OnActivateFinish();
            }
        }

        public void DeActivate()
        {
            // Hooks and listeners run while the object is still active. onScreenDeActivated runs
            // after the object has been turned off.
            DoDeActivate();
            EventDelegate.Execute(onDeActivate);
            if (OnScreenDeActivate != null)
            {
                OnScreenDeActivate();
            }
            Active = false;
            EventDelegate.Execute(onScreenDeActivated);
        }

        public void GainFocus()
        {
            DoGainFocus();
            EventDelegate.Execute(onGainFocus);
        }

        public void LooseFocus(UIScreen _old, UIScreen _new)
        {
            DoLooseFocus();
            EventDelegate.Execute(onLooseFocus);
            if (OnLooseFocus != null)
            {
                OnLooseFocus(_old, _new);
            }
        }

        /// <summary>
        /// Subclass cleanup runs before the listeners are cleared, so it can still raise events.
        /// </summary>
        void OnDestroy()
        {
            OnDestroyScreen();
            ClearListeners();
        }

        private void ClearListeners()
        {
            OnLooseFocus = null;
            OnActivate = null;
            OnScreenInit = null;
            OnScreenActivate = null;
            OnScreenDeActivate = null;
            OnExit = null;
            // Null entries are skipped, since any public list may have been set to null after
            // Awake.
            foreach (List<EventDelegate> listeners in new[] { onInit, onEnter, onExit, onActivate, onDeActivate, onGainFocus, onLooseFocus, onScreenDeActivated })
            {
                if (listeners != null)
                {
                    listeners.Clear();
                }
            }
        }

        /// <summary>
        /// The Conditional attribute removes this method's calls from builds where UNITY_EDITOR is
        /// not defined.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        private void DiagnoseListeners(List<EventDelegate> _listeners)
        {
        }

        /// <summary>
        /// The Do* hooks are the subclass extension points. Each runs before the matching listener
        /// list and events.
        /// </summary>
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

        /// <summary>
        /// Runs from OnDestroy, before ClearListeners.
        /// </summary>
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
