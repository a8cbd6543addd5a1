/*
 * Skill wheel HUD. Init initialises its controller and wheel, and Show tweens the upgrade slot
 * forward. A press on the wheel area toggles close-on-tap and turns the arrow, unless it comes
 * within 0.5 s of a release on this object. A later release near the centre, with close-on-tap
 * armed, closes the wheel. Closing unselects every button and disarms close-on-tap. Handedness
 * changes also close the wheel.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.UI.Ingame.Behaviours.Skills;
using UnityEngine;
using Assets.Scripts.UI.EnvironmentBridge;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UISkillsWheelBehaviour : UIBaseBehaviour
    {
        public UISkillWheelControllerBehaviour WheelControllerBehaviour;
        public UISkillWheelBehaviour SkillWheelBehaviour;

        /// <summary>
        /// The wheel's named skill buttons.
        /// </summary>
        [System.Serializable]
        public class Controls
        {
            public UISkillButtonBaseBehaviour Eagle;
            public UISkillButtonBaseBehaviour Bait;
            public UISkillButtonBaseBehaviour LastAward;
            public UISkillButtonBaseBehaviour Disappear;
        }

        public Controls controls = new Controls();

        private bool m_closeOnTap = false;
        
        /// <summary>
        /// Set on release in OnPress, from realtime that ignores time scale, and compared in
        /// OnWheelAreaPressed.
        /// </summary>
        private float m_lastPressedTime;
        public bool IsSwipping { private set; get; }

        public override void OnUIAlignmentChanged(bool _isRightHanded)
        {
            CloseWheel();
        }

        public void Init()
        {
            WheelControllerBehaviour.Init();
            SkillWheelBehaviour.Init();
        }

        public void Show()
        {
            WheelControllerBehaviour.StartUpgradeSlotTween(ETweenState.FORWARD);
        }

        public void Exclude()
        {
        }

        public void CloseWheel()
        {
            UpdateSelectedSkill(0f, true);
            m_closeOnTap = false;
        }

        public void OnWheelAreaPressed()
        {
            ///If key is pressed, keep user from using taping in the center to display the wheel. Window of opportunity Delta
            if (Time.realtimeSinceStartup - m_lastPressedTime > 0.5f)
            {
                m_closeOnTap = !m_closeOnTap;
                // The arrow points at 0° while close-on-tap is armed and at 180° otherwise,
                // turning over 0.1 s.
                WheelControllerBehaviour.ArrowIconSprite.TweenRotation(m_closeOnTap ? 0f : 180f, 0.1f, iTween.EaseType.linear);
            }

            IsSwipping = true;
        }

        public void OnWheelAreaReleased()
        {
            IsSwipping = false;
        }

        public void OnWheelAreaDrag()
        {
        }

        void OnPress(bool _isPressed)
        {
            if (_isPressed == false)
            {
                m_lastPressedTime = Time.realtimeSinceStartup;

                ///Wheel is closed when tapping close to the center.
                float i_Angle;
                bool popupCollision = ControlHelper.GetWheelAngle(UIManager.Instance.InputController.LastInputPressPosition.Location, false, out i_Angle);
                // Closes only when the reported angle is below 0.1, close-on-tap is armed and the
                // release hit no popup.
                if (i_Angle < 0.1f && m_closeOnTap == true && popupCollision == false)
                {
                    CloseWheel();
                }
            }
        }

        public void UpdateFrame(float _deltaTime)
        { 
            
        }

        private void UpdateSelectedSkill(float _angle, bool _deselectAll)
        {
            int skillId = 0;
            int skillCount = 0;
            skillCount = SkillWheelBehaviour.SkillButtonBehaviours.Count;
            if (skillCount > 1)
            {
                // With six buttons and an angle of 90, the formula gives ceil(1.25 + 0.4167) = 2,
                // which is then raised to 3, selecting the fourth button. A result equal to the
                // last index wraps to 0. With one button or none, the index stays 0.
                skillId = Mathf.CeilToInt(_angle * (skillCount - 1) / 360f + ((skillCount - 1) / ((float)skillCount * 2)));
                skillId = (skillId == skillCount - 1) ? 0 : ++skillId;
            }

            int i = 0;
            foreach (UISkillButtonBaseBehaviour item in SkillWheelBehaviour.SkillButtonBehaviours)
            {
                // When deselecting all, the computed index is ignored and every button is
                // unselected.
                if ((_deselectAll == true) || (i != skillId))
                {
                    item.UnSelect();
                }
                else
                {
                    item.Select();
                }
                i++;
            }
        }
    }
}
