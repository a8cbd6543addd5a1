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
        /// Readonly, so the button keeps the same state instance for its whole life; callers change
        /// its contents and never replace it.
        /// </summary>
        private readonly SkillButtonGroupBehaviour.ButtonState m_skillButtonState = new SkillButtonGroupBehaviour.ButtonState();

        /// <summary>
        /// The skill of the button.
        /// </summary>
        public Enum<SkillTypes> skillType
        {
            get { return m_skillType; }
        }

        /// <summary>
        /// The state the button shows (usable in stealth or combat, locked, disabled).
        /// </summary>
        public SkillButtonGroupBehaviour.ButtonState skillButtonState
        {
            get { return m_skillButtonState; }
        }

        /// <summary>
        /// The timer of the button's cool-down.
        /// </summary>
        public Assets.Scripts.Mission.HUD.UIOnScreenTimer progressBarOnScreenTimer = new Assets.Scripts.Mission.HUD.UIOnScreenTimer();

        /// <summary>
        /// Greys the button's icons out (skill not selectable) or gives them back their colour.
        /// </summary>
        protected void SetTintColorOfIconsToGrey(bool _grey)
        {
            Color tint = _grey ? Color.grey : Color.white;
            // Passing true includes inactive children, so icons that are hidden now also get the
            // tint and keep it once they are shown.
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
            // Defaults to enabled; call the two-argument overload to set the button up disabled.
            Init(_skillType, true);
        }

        /// <summary>
        /// Plays the button's show tween.
        /// </summary>
        public void StartFwTween()
        {
            UITweenHelper tweenHelper = GetComponent<UITweenHelper>();
            // The tween helper is optional; a button without one appears at once, with no tween
            // and no error.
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
