/*
 * Holds the settings a popup is built from and the popup screen that builds it. Static
 * SetPopupData stores one PopUpConfiguration per EPopup kind, and Popup passes it to
 * UIScreenManager.ShowPopUpScreen. Configure applies a configuration in this order: heading, close
 * button, button bar, then a content view made for the data's type by the string indexer and given
 * the data, then a fade in on m_popupTween. A configuration that arrives while that tween runs
 * waits in m_nextContent, and a coroutine applies it after AUTO_CONFIGURE_TIME seconds.
 * DoDeActivate purges and destroys the content view and the buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Audio;
using UnityEngine;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.ScreenManager;
using SharedBaseLib;
using SharedBaseLib.Core;
using Database;

namespace Assets.Scripts.UI.Screens.Popup
{
    public class PopUpConfiguration
    {
        /// <summary>
        /// Type of OnCloseButtonClicked and of the screen's m_closeHandler. It takes no arguments,
        /// and OnCloseClicked calls it before the popup exits.
        /// </summary>
        public delegate void CloseButtonPressHandler();

        /// <summary>Raised with the button's data when a button of the popup is pressed.</summary>
        public event UIPopup.Button.Action ButtonPressed;

        /// <summary>Raised when the popup is closed by its close button.</summary>
        public event UIPopup.Button.Action CloseButtonPressed;

        /// <summary>Raises ButtonPressed with the pressed button's data.</summary>
        protected void RaiseButtonPressed(object _value)
        {
            if (ButtonPressed != null)
                ButtonPressed(_value);
        }

        /// <summary>Raises CloseButtonPressed.</summary>
        protected void RaiseCloseButtonPressed(object _value)
        {
            if (CloseButtonPressed != null)
                CloseButtonPressed(_value);
        }


        public string Heading;

        public bool ShowCloseButton;
        public GameID CloseButtonAudioControllerId;

        /// <summary>
        /// With null data, Configure makes no content view and calls no SetData; otherwise
        /// Data.Type picks the content prefab.
        /// </summary>
        public PopUpContentData Data;

        /// <summary>
        /// Each entry becomes one button on ButtonBar, in array order; null or an empty array
        /// leaves the bar with no buttons.
        /// </summary>
        public PopUpButtonConfiguration[] Buttons;
        /// <summary>
        /// OnCloseClicked clears the stored handler after calling it, so one close click calls it
        /// once and later clicks do not call it until a configuration sets it again.
        /// </summary>
        public CloseButtonPressHandler OnCloseButtonClicked;

        public UIPopup.EContentAlignTarget Aligntarget;
    }

    public class UIPopup : UIScreen
    {
        public enum EContentType
        {
            ErrorMessage,
            Skills,
            Item,
            FriendHireling,
            InventorySpace,
            Response,
        }
        public enum EContentAlignTarget
        {
            Heading,
            CloseButton,
            Top,
        }

        /// <summary>What the tutorial flows ask of a popup over the event board.</summary>
        public enum EEvent
        {
            AddDepthIncrement,
            Push,
            Next,
            Remove,
        }

        /// <summary>An event of the board about a static popup.</summary>
        public class PopupEvent : Assets.Scripts.UI.Tutorial.Event
        {
            /// <summary>
            /// Hands the event kind and the popup to the base event; the Popup property casts Data
            /// back, so it only works while Data is the UIStaticPopup given here.
            /// </summary>
            public PopupEvent(UIStaticPopup _popup, EEvent _event)
                : base(_event, _popup)
            {
            }

            public UIStaticPopup Popup
            {
                get { return (UIStaticPopup)Data; }
            }
        }

        /// <summary>A button of a popup set up by kind (SetPopupData).</summary>
        public class Button
        {
            /// <summary>What a button does when pressed, given the button's data.</summary>
            public delegate void Action(object _value);
        }

        /// <summary>The labels of the response buttons, in the order of their handlers: the first cancels, the next confirms.</summary>
        private static readonly string[] s_responseLabels = { "CANCEL", "OK" };

        /// <summary>The popups set up by kind, shown by Popup.</summary>
        private static readonly Dictionary<EPopup, PopUpConfiguration> s_popupData = new Dictionary<EPopup, PopUpConfiguration>();

        /// <summary>
        /// Sets up the popup of a kind: its heading, its message and one button per handler (labelled CANCEL, then
        /// OK), each closing the popup; a later call for the same kind replaces it. Popup shows it.
        /// </summary>
        public static void SetPopupData(EPopup _type, EContentType _contentType, string _title, string _msg, List<Button.Action> _popupResponseHandlers)
        {
            // For handler i the label is s_responseLabels[Math.Min(i, 1)]: two handlers give
            // CANCEL then OK, and a third or later one is labelled OK as well.
            List<PopUpButtonConfiguration> buttons = new List<PopUpButtonConfiguration>();
            if (_popupResponseHandlers != null)
            {
                for (int i = 0; i < _popupResponseHandlers.Count; i++)
                {
                    // Copied per iteration because the for loop's i is one shared variable: a
                    // lambda that read the list by i would see its final value, Count, when the
                    // button is pressed.
                    Button.Action handler = _popupResponseHandlers[i];
                    buttons.Add(new PopUpButtonConfiguration
                    {
                        Label = s_responseLabels[Math.Min(i, s_responseLabels.Length - 1)],
                        OnButtonPressed = _value => handler(_value),
                        CloseOnPress = true,
                    });
                }
            }

            // Assigning by key replaces an earlier setup of the same kind instead of throwing as
            // Add would. The content is an ErrorData holding the message, and ShowCloseButton
            // keeps its default false.
            s_popupData[_type] = new PopUpConfiguration
            {
                Heading = _title,
                Data = new ErrorPopup.ErrorContent.ErrorData { Description = _msg },
                Buttons = buttons.ToArray(),
            };
        }

        /// <summary>Shows the popup set up for the kind on the scene's popup screen.</summary>
        public static void Popup(EPopup _type)
        {
            PopUpConfiguration configuration;
            if (!s_popupData.TryGetValue(_type, out configuration))
            {
                Debug.LogWarning("UIPopup.Popup: nothing set up for " + _type);
                return;
            }
            UIScreenManager.Instance.ShowPopUpScreen(configuration);
        }

        /// <summary>Forgets what the popup screen still had to do: the configuration waiting to be shown and the close handler.</summary>
        public static void Reset()
        {
            // Looks the popup up by screen id first, then falls back to any UIPopup component the
            // manager returns; with neither, there is nothing to reset.
            UIPopup popup = UIScreenManager.Instance.GetScreen(EScreenID.UIPopUp) as UIPopup ?? UIScreenManager.Instance.GetUIComponent<UIPopup>();
            if (popup == null)
                return;
            // Clearing m_nextContent makes a waiting ChangingConfigOnTweenFinished coroutine skip
            // its Configure when its wait ends. Clearing m_closeHandler stops a later close click
            // from calling the old handler.
            popup.m_nextContent = null;
            popup.m_closeHandler = null;
        }

        [Serializable]
        private sealed class PrefabHandle
        {
            public EContentType Type;
            public string PrefabPath;


        }

        private const int CONTENT_HEAD_OFFSET = 20;
        private const float AUTO_CONFIGURE_TIME = 0.5f;
        [HideInInspector]
        [SerializeField]
        private List<PrefabHandle> m_prefabs;

        [SerializeField]
        private GameObject m_buttonPrefab;

        [SerializeField]
        private UIWidget m_BackgroundFrame;

        [SerializeField]
        protected UILabel Header;

        [SerializeField]
        protected NGUIExtensions.UIAlignmentBox ButtonBar;

        [SerializeField]
        protected NGUIExtensions.UIAlignmentBox m_contentBox;

        [SerializeField]
        protected UIButton m_closeButton;

        [SerializeField]
        protected GameObject m_contentParent;

        [SerializeField]
        protected BBTweenAlpha m_popupTween;

        
        /// <summary>
        /// The content view of the current configuration, set by the indexer; DoDeActivate purges
        /// and destroys it and sets the field back to null.
        /// </summary>
        private PopUpContentView m_content;
	    private PopUpConfiguration m_nextContent;
	    private PopUpConfiguration.CloseButtonPressHandler m_closeHandler;
        private GameID m_closeButtonAudioControllerId;
	    private IAudioHandle m_closeButtonAudioHandle;

        private GameID CloseButtonAudioControllerId
        {
            // Stops and drops the playing handle only when the id really changes; setting the same
            // id again leaves it playing.
            set
            {
                if (m_closeButtonAudioControllerId == value)
                    return;

                if (m_closeButtonAudioHandle != null)
                {
                    m_closeButtonAudioHandle.Stop();
                    m_closeButtonAudioHandle = null;
                }

                m_closeButtonAudioControllerId = value;
            }
        }

        /// <summary>
        /// Setting any value, null included, loads the prefab of that content type from Resources,
        /// adds an instance under m_contentParent and keeps its PopUpContentView in m_content; the
        /// assigned value is never read. Every content type in use needs an entry in m_prefabs,
        /// since otherwise handle is null and reading PrefabPath throws.
        /// </summary>
        public string this[EContentType _type]
        {
            set
            {
                var handle = m_prefabs.Find(_h => _h.Type == _type);

                m_content = NGUITools.AddChild(m_contentParent, Resources.Load<GameObject>(handle.PrefabPath)).GetComponent<PopUpContentView>();

                NGUITools.SetActive(m_content.gameObject, false);//delay active until real content is set
            }
        }

        

        /// <summary>
        /// Applies a configuration at once, or defers it while the fade tween runs; a null
        /// configuration only logs an error.
        /// </summary>
        public virtual void Configure(PopUpConfiguration _conf)
        {
            if (_conf == null)
            {
                Debug.LogError("PopUpConfiguaration was null! Why would you do that???");
                return;
            }

            // While m_popupTween is active, the configuration goes to the coroutine, which at once
            // hides the close button and, if new content comes, the current view. A second call
            // during the wait overwrites m_nextContent, so only the later configuration is
            // applied.
            if (m_popupTween.IsActive)
            {
                Debug.LogWarning("UIPopup is already changing its configuration. Waiting until m_popupTween has finished and customer is back to landing screen. New configuraion will be set immediately.");
                StartCoroutine(ChangingConfigOnTweenFinished(_conf));

                return;
            }

            m_closeHandler = _conf.OnCloseButtonClicked;
            ConfigureHeading(_conf.Heading);
            ConfigureCloseButton(_conf.ShowCloseButton, _conf.CloseButtonAudioControllerId);
            ConfigButtons(_conf.Buttons);
            if (_conf.Data != null)
            {
                this[_conf.Data.Type] = null; // note: makes the content view of the data's type
                ConfigContent(_conf.Data, _conf);
            }

            m_popupTween.PlayForward();

            
        }
        protected override void Awake()
        {
            m_dialog = UIScreenDataManager.EDialog.YourUIPopupBackground;
            base.Awake();

            if (m_closeButton != null)
            {
                EventDelegate.Add(m_closeButton.onClick, OnCloseClicked);
            }

            
        }

        protected virtual void UpdateLayouts()
        {
        }

        /// <summary>
        /// One frame after the button layout, a content box marked dirty is refocused on the
        /// content view's transform, so m_content must be set by then.
        /// </summary>
        protected void OnButtonLayoutFinished()
        {
            this.EventAfterNextFrame(_f =>
                {
                    if (m_contentBox.IsDirty)
                    {
                        Debug.Log("Popup Contentbox Array Dirty => try repositioning");
                        m_contentBox.FocusChildTheInnerWay(m_content.transform);
                    }
                });
        }

        /// <summary>
        /// ConfigContent subscribes this on the content view. It shows the content parent at once
        /// and calls the virtual UpdateLayouts one frame later.
        /// </summary>
        protected void OnContentLayoutFinished()
        {
            m_contentParent.SetActive(true);

            this.EventAfterNextFrame(_f =>
                {
                    UpdateLayouts();
                });
        }

        /// <summary>
        /// Buttons are collected first because destroying them while enumerating
        /// ButtonBar.transform would change the children being walked. Each one is unparented
        /// before Destroy, which only takes effect at the end of the frame, so the bar is empty at
        /// once.
        /// </summary>
        protected virtual void Clear()
        {
            List<GameObject> buttons = new List<GameObject>();
            foreach (Transform child in ButtonBar.transform)
            {
                buttons.Add(child.gameObject);
            }
            foreach (GameObject button in buttons)
            {
                button.transform.parent = null;
                Destroy(button);
            }
        }

        protected override void DoDeActivate()
        {
            // note: the next configuration brings its own content and buttons; the hidden popup's fade out can't run
            m_popupTween.enabled = false;
            if (m_content != null)
            {
                m_content.Purge();
                Destroy(m_content.gameObject);
                m_content = null;
            }
            Clear();
        }


        protected override void OnDestroyScreen()
        {
        }

        protected override void DoExit()
        {
            m_popupTween.PlayReverse();

            base.DoExit();
            
        }

        
        private void ConfigButtons(PopUpButtonConfiguration[] _buttons)
        {
            Clear();

            if (_buttons == null || _buttons.Length == 0)
                return;

            foreach (var conf in _buttons)
            {
                var button = ButtonBar.CreateChild(m_buttonPrefab);

                // A click plays the entry's audio feedback if it has one, calls OnButtonPressed
                // with the entry's Data, and then exits if CloseOnPress is set. The handler
                // therefore runs before the popup starts to close.
                button.GetComponent<UIButton>().onClick.Add(
                    new EventDelegate(() =>
                    {
                        Debug.Log(GetType().Name + ".ConfigButtons: " + conf.Label);
						if (conf.AudiofeedbackEvent != null)
							conf.AudiofeedbackEvent.Play();
						
                        if (conf.OnButtonPressed != null)
                            conf.OnButtonPressed(conf.Data);

                        if (conf.CloseOnPress)
                            Exit();
                    }
                    )
                    );

                button.GetComponentInChildren<UIExtendedLabel>().SetStaticText(conf.Label);
            }
        }

        private void OnRepositionContentBox()
        {
            if (!m_contentBox.IsDirty)
                return;

            m_contentBox.Reposition();
        }

        private void ConfigureHeading(string _heading)
        {
            bool show = !string.IsNullOrEmpty(_heading);
           
            Header.gameObject.SetActive(show);

            if (!show)
                return;

            Header.SetText(_heading);
        }

        private void ConfigContent(PopUpContentData _data, PopUpConfiguration _config)
        {
            NGUITools.SetActive(m_content.gameObject, true);//activate content first to allow init routines in awake

            m_content.SetData(_data);

            // Removing before adding keeps at most one subscription of this handler on the view
            // whenever ConfigContent runs for it.
            EventDelegate.Remove(m_content.onLayoutFinished, OnContentLayoutFinished);
            EventDelegate.Add(m_content.onLayoutFinished, OnContentLayoutFinished);
        }

        private void ConfigureCloseButton(bool _show, GameID _audioControllerId)
        {
            if (_show == m_closeButton.gameObject.activeSelf)
            {
                if (_show)
                    CloseButtonAudioControllerId = _audioControllerId;

                return;
            }

            m_closeButton.gameObject.SetActive(_show);

            if (_show)
                CloseButtonAudioControllerId = _audioControllerId;
        }

        /// <summary>
        /// Calls the handler if one is set, clears it so later clicks do not call it again, and
        /// exits even when no handler was set.
        /// </summary>
        private void OnCloseClicked()
        {
            if (m_closeHandler != null)
                m_closeHandler();

            m_closeHandler = null;

            Exit();
        }

        private void OnChangingConfigOnTweenFinished()
        {
            if (m_nextContent == null)
                return;
            m_closeHandler = m_nextContent.OnCloseButtonClicked;
            Configure(m_nextContent);
            m_nextContent = null;
        }

        /// <summary>
        /// At once hides the close button and, when the new configuration has data, the current
        /// content view. After the wait it applies whatever m_nextContent holds then, which may be
        /// a later configuration, or nothing after Reset.
        /// </summary>
        private IEnumerator ChangingConfigOnTweenFinished(PopUpConfiguration _conf)
        {
            m_closeButton.gameObject.SetActive(false);
            m_nextContent = _conf;
            if(_conf.Data != null && m_content != null)    
                NGUITools.SetActive(m_content.gameObject, false);
            
            yield return new WaitForSeconds(AUTO_CONFIGURE_TIME);
            if (m_nextContent != null)
            {
                Debug.Log(" async config executed", m_popupTween.gameObject);
                // The field is cleared before Configure because Configure may defer once more and
                // store this configuration again; clearing it afterwards would lose that.
                PopUpConfiguration next = m_nextContent;
                m_nextContent = null;
                m_closeHandler = next.OnCloseButtonClicked;
                Configure(next);
                m_popupTween.ComesFromStart = true;
            }

                
        }
    }
}
