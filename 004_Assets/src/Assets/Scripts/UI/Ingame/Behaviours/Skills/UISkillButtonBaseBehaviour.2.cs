using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using static Assets.Scripts.Mission.Definitions.SkillData;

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
        /// Sets the button up for the skill, enabled.
        /// </summary>
        public void Init(Enum<SkillTypes> _skillType)
        {
            Init(_skillType, true);
        }

        /// <summary>
        /// Plays the button's show tween.
        /// </summary>
        public void StartFwTween()
        {
            UITweenHelper tweenHelper = GetComponent<UITweenHelper>();
            if (tweenHelper != null)
            {
                tweenHelper.StartFwTween();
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
