/*
 * Controls the skill wheel's toggle button. Init moves the button to the wheel's z distance,
 * collects and initialises the skill indicators, inactive ones included, and lays the button out
 * for the player's hand setting. OnUIAlignmentChanged picks the left or right icon sprite,
 * re-anchors and resizes the widget, and turns icon and background about the y axis for the left
 * hand. StartUpgradeSlotTween plays the slot tween either way, UpdateIndicators redraws every
 * indicator, and UpdateOpenButton sets the icon's depth from two constants depending on press
 * state.
 */
using System.Collections.Generic;
using Vector2 = UnityEngine.Vector2;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    public class UISkillWheelControllerBehaviour : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Suffixed with 'right' or 'left' to form the sprite name, e.g. hud_btn_toggle_right.
        /// </summary>
        private const string c_spriteButtonNamePrefix = "hud_btn_toggle_";

        public      UIWidget         ControllerWidget;
        public      UISprite         ControllerIcon;
        public      UISprite         ControllerBackground;

        public      UnityEngine.GameObject SkillIndicatorsContainer;
        public      UISkillWheelBehaviour SkillWheelBehaviour;

        /// <summary>The arrow that shows whether the wheel opens or closes on a tap.</summary>
        public      UISprite         ArrowIconSprite;

        /// <summary>The tween of the wheel's skill slots: forward shows them, in reverse hides them.</summary>
        public      UITweener        UpgradeSlotTween;

        /// <summary>
        /// Plays the slots' tween the given way.
        /// </summary>
        public void StartUpgradeSlotTween(ETweenState _state)
        {
            // The slot tween is optional; without one nothing plays.
            if (UpgradeSlotTween == null)
            {
                return;
            }
            if (_state == ETweenState.FORWARD)
            {
                UpgradeSlotTween.PlayForward();
            }
            else
            {
                UpgradeSlotTween.PlayReverse();
            }
        }

        private readonly List<UISkillIndicatorBehaviour> m_children = new List<UISkillIndicatorBehaviour>();      

        public void OnUIAlignmentChanged(bool _isRightHanded)
        {
            var direction = _isRightHanded ? "right" : "left";

            ControllerIcon.spriteName = c_spriteButtonNamePrefix + direction;

            ControllerWidget.SetAnchor(ControllerWidget.ParentAnchor);
            // x comes from the widget's relative offset; the other three values are fixed at 100,
            // 210 and 210.
            ControllerWidget.SetRect(ControllerWidget.RelativeOffset.x, 100, 210, 210);

            // Identity for the right hand and a turn about the y axis for the left, applied to
            // both icon and background so they stay matched.
            ControllerIcon.gameObject.transform.localRotation = _isRightHanded ? new UnityEngine.Quaternion(0, 0, 0, 1) : new UnityEngine.Quaternion(0, 180f, 0, 1);
            ControllerBackground.transform.localRotation = _isRightHanded ? new UnityEngine.Quaternion(0, 0, 0, 1) : new UnityEngine.Quaternion(0, 180f, 0, 1);

        }

        public void Init()
        {
            var toogleWidgetTransform   = ControllerWidget.transform;
            var toggleWidgetPosition    = toogleWidgetTransform.localPosition;

            // Keeps x and y and sets z to the button distance shared with UISkillButtonBehaviour.
            toogleWidgetTransform.localPosition         = new UnityEngine.Vector3(toggleWidgetPosition.x, toggleWidgetPosition.y, UISkillButtonBehaviour.c_zDistanceFromCenter);

            SkillIndicatorsContainer.GetComponentsInChildren(true, m_children);

            foreach (var child in m_children)
            {
                child.Init();
            }

            // The hand setting is read at Init; later changes need another OnUIAlignmentChanged
            // call.
            OnUIAlignmentChanged(Settings.Game.Instance.Controls.UseRightHand);
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
        }

        public void Exclude()
        {
            NGUITools.SetActive(gameObject, false);
        }

        public void UpdateIndicators()
        {
            foreach (var child in m_children)
            {
                child.UpdateState();
            }
        }

        public void UpdateOpenButton(bool _pressed)
        {
            if (_pressed)
            {
                ControllerIcon.depth = Constants.SkillConstants.c_MaximumControTransparencyValue;
            }
            else
            {
                ControllerIcon.depth = Constants.SkillConstants.c_MinimumControlTransparencyValue;
            }
        }
    }
}
