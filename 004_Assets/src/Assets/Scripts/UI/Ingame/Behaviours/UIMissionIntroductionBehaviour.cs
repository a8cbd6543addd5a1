/*
 * Shows the mission's introduction text. The label is re-parented under the placeholder chosen by
 * the alignment value, pivoted to match, and given its size, colour and offset. The panel opens
 * with a forward tween and an alarm sound, and closes with the reverse tween. Presses on the panel
 * go out through OnTapScreen. SetData formats the localized player text with a location name. A
 * context-menu method applies the serialized text settings the same way, so they can be previewed
 * from the inspector.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.TweenHandling;
using Assets.Scripts.UI.Utils;
using System;
using UnityEngine;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Ingame.Behaviours {
    /// <summary>
    /// Serializable so that an array of these can be edited in the inspector. Each entry supplies
    /// one parent transform.
    /// </summary>
    [Serializable]
    public class UIMissionIntroductionPlaceHolders
    {
        [SerializeField]
        private Introduction.EUIAlignment m_alignment;

        [SerializeField]
        private Transform m_parent;

        public Transform Parent
        {
            get
            {
                return m_parent;
            }
        }
    }

    public class UIMissionIntroductionBehaviour : UIBaseBehaviour
    {
        public delegate void TapScreen();

        [SerializeField]
        private GameObject m_mainContainer;
        [SerializeField]
        private UITweenHelper m_tweenHelper;

        [SerializeField]
        private UIExtendedLabel m_introductionText;
        /// <summary>
        /// Indexed by the alignment's integer value, so the array order must follow the enum order
        /// and cover every value that is used.
        /// </summary>
        [SerializeField]
        private UIMissionIntroductionPlaceHolders[] m_placeHolders;

        /// <summary>
        /// These three serialized values feed only UpdateIntroductionText.
        /// </summary>
        [SerializeField]
        private int m_uiLocaStringID;
        [SerializeField]
        private Introduction.EUIAlignment m_uiAlignment;
        [SerializeField]
        private int m_uiFontSize;

        public TapScreen OnTapScreen;

        public void ShowIntroductionText(int _uiLocaStringID, Introduction.EUIAlignment _uiAlignment, Vector2 _uiFontOffset, Color _uiFontColor, int _uiFontSize)
        {
            m_introductionText.SetLocaStringID(_uiLocaStringID);

            // Values 0 to 2 get a centre pivot, 3 a left pivot and 4 a right pivot. Above 4, the
            // pivot keeps whatever it had. For example, value 4 uses placeholder 4 with a right
            // pivot.
            int parentIndex = (int)_uiAlignment;
            var parent = m_placeHolders[parentIndex].Parent;
            // With worldPositionStays false, the local position set below is measured from the
            // chosen placeholder.
            m_introductionText.transform.SetParent(parent, false);

            if (parentIndex < 3)
            {
                m_introductionText.pivot = UIWidget.Pivot.Center;
            }
            else
            {
                if (parentIndex == 3)
                {
                    m_introductionText.pivot = UIWidget.Pivot.Left;
                }
                else if (parentIndex == 4)
                {
                    m_introductionText.pivot = UIWidget.Pivot.Right;
                }
            }

            m_introductionText.fontSize = _uiFontSize;
            m_introductionText.color = _uiFontColor;
            m_introductionText.transform.localPosition = new Vector3(_uiFontOffset.x, _uiFontOffset.y, 0f);
        }

        public void Show()
        {
            gameObject.SetActive(true);

            m_mainContainer.gameObject.SetActive(true);
            m_tweenHelper.StartFwTween();

            AudioManager.Instance.UIController.AlarmTerminalMissionDescription.PostEvent();
        }

        public void Exclude()
        {
            m_tweenHelper.StartRvTween();
        }

        public void Init()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Only the press-down edge fires the callback; releases are ignored.
        /// </summary>
        void OnPress(bool _isPressed)
        {
            if (_isPressed)
            {
                if (OnTapScreen != null)
                {
                    OnTapScreen();
                }
            }
        }

        /// <summary>
        /// Same parent and pivot mapping as ShowIntroductionText. Font size, colour and offset are
        /// left untouched.
        /// </summary>
        [ContextMenu("UpdateIntroductionText")]
        private void UpdateIntroductionText()
        {
            m_introductionText.SetLocaStringID(m_uiLocaStringID);

            int parentIndex = (int)m_uiAlignment;
            var parent = m_placeHolders[parentIndex].Parent;
            m_introductionText.transform.SetParent(parent, false);

            if (parentIndex < 3)
            {
                m_introductionText.pivot = UIWidget.Pivot.Center;
            }
            else
            {
                if (parentIndex == 3)
                {
                    m_introductionText.pivot = UIWidget.Pivot.Left;
                }
                else if (parentIndex == 4)
                {
                    m_introductionText.pivot = UIWidget.Pivot.Right;
                }
            }
        }

        public void SetData(string _localizedLocation)
        {
            // The localized text must use {0} for the location. string.Format throws if it refers
            // to any further argument.
            string textToFormat = LocalizationManager.Instance.GetLocalizedString((int)SharedDataLib.Localization_enUS.UI_DESCRIPTION_PLAYERTEXT);

            m_introductionText.text = string.Format(textToFormat, _localizedLocation);
        }
    }
}
