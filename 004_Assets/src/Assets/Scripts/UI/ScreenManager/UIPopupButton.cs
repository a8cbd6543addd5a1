/*
 * Describes and drives one popup button. PopUpButtonConfiguration carries a press callback with
 * its user-data object, the label and icon sprite name, a normal or suggested-click style, audio
 * settings, and a CloseOnPress flag that defaults to true. UIPopupButton holds the button, label,
 * icon, icon/text alignment box, glow container and highlighter that Configure receives such a
 * configuration for; Purge and the enable and disable hooks sit around it.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;
using Database;

namespace Assets.Scripts.UI.ScreenManager
{
    public class PopUpButtonConfiguration
    {
        public ButtonPressHandler OnButtonPressed;
        public object Data;

        public string Label;

        public string IconSpriteName;
        public EButtonType ButtonType;

        public GameID AudioControllerId;

        public IAudioHandle AudiofeedbackEvent;
        public bool CloseOnPress = true;

        /// <summary>
        /// This is the signature of OnButtonPressed: one untyped user-data argument, which the
        /// handler must cast itself.
        /// </summary>
        public delegate void ButtonPressHandler(object _userData);

        public enum EButtonType
        {
            eNormal,
            eSuggestedClick
        }

        public class DefaultAudioControllers
        {
        }
    }

    public class UIPopupButton : MonoBehaviour
    {
        [SerializeField]
        private UIButton m_button;

        [SerializeField]
        private UILabel m_label;

        [SerializeField]
        private UISprite m_icon;

        [SerializeField]
        private UIAlignmentBox m_iconTextBox;

        [SerializeField]
        private GameObject m_glowContainer;

        [SerializeField]
        private GenericButtonHighlighter m_buttonHighlighter;

        private PopUpButtonConfiguration m_config;
        private GameID m_audioControllerId;

        public IAudioHandle AudioHandle { get; private set; }

        public GameID AudioControllerId
        {
            set{}
        }

        public void Configure(PopUpButtonConfiguration _config)
        {
        }

        public void Purge()
        {
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
        }

        private void OnButtonClick()
        {
        }
    }
}
