using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    public partial class UISkillButtonBaseBehaviour
    {
        /// <summary>
        /// Greys the button's icons out (skill not selectable) or gives them back their colour.
        /// </summary>
        protected void SetTintColorOfIconsToGrey(bool _grey)
        {
            Color tint = _grey ? Color.grey : Color.white;
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
            {
                widget.color = tint;
            }
        }

        /// <summary>
        /// The button is no longer the selected one.
        /// </summary>
        public void UnSelect()
        {
            Deselect();
        }
    }
}
