/*
 * One skill entry of the skill popup: a label and an icon texture, set through Init from one
 * SkillData and a _showName flag.
 */
using UnityEngine;
using Assets.Scripts.UI.Utils.Extensions;

namespace Assets.Scripts.UI.Screens.Popup.SkillPopup
{

    public class UISkillPopupSkillWidget : MonoBehaviour
    {
        [SerializeField]
        private UIExtendedLabel m_label;

        [SerializeField]
        private UITexture m_icon;

        private void Awake()
        {

        }

        public void Init(SkillData _data, bool _showName)
        {

        }
    }
}
