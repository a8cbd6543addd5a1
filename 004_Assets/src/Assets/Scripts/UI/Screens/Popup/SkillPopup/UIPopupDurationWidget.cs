/*
 * Shows a popup's duration in a label under a parent object, and the Visible setter switches that
 * parent on and off; s_TimeId holds the localization key for the time text.
 */
using UnityEngine;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.Popup.SkillPopup
{

    public class UIPopupDurationWidget : MonoBehaviour
    {
        private static readonly StringId s_TimeId = new StringId("skills_time");

        [SerializeField]
        private UIExtendedLabel m_label;

        [SerializeField]
        private GameObject m_parent;

        private void Awake()
        {

        }

        public bool Visible
        {
            set
            {
                // Compares with activeSelf, so only the parent's own flag counts and a hidden
                // ancestor does not.
                if (value == m_parent.activeSelf)
                    return;

                m_parent.SetActive(value);
            }
        }

        public void Init(UIDuration _duration)
        {

        }
    }
}
