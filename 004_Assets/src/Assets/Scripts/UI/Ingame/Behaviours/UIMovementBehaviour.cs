/*
 * Runs the HUD movement toggle. Its icon shows the profile a tap would switch to, or a flee icon
 * during Flee and Chased. Handedness changes re-anchor the widget to the left or right screen
 * edge. The state arrives through HandleStateChange, which refreshes the icon. Presses ask the
 * listener to change the move profile, except while fleeing, when drags steer the flee skill
 * instead. Init must run before Show, because Init sets up the flee button that Show tweens.
 */
using Assets.Scripts.Audio;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Ingame.Implementation;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.TweenHandling;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Assets.Scripts.UI.Ingame.Behaviours.Skills;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
	public partial class UIMovementBehaviour : UIBaseBehaviour
	{
        private const string c_spriteButtonNamePrefix = "hud_btn_toggle_";
        private const string c_spriteIconNamePrefix = "hud_icon_walk_toggle_";
        private const string c_fleeSpriteIconName = "hud_icon_walk_toggle_flee_grey";

		[SerializeField]
        private UIWidget m_movementWidget;
        [SerializeField]
        private UISkillFleeButtonBehaviour m_fleeButton;
        [SerializeField]
        private UISprite m_movementButtonBackground;
        [SerializeField]
        private UISprite m_movementIcon;
        [SerializeField]
        private UISprite m_movementBackground;

		public delegate void ChangeMoveProfile ();
		/// <summary>
		/// Invoked on every press outside Flee with no null check, so it must be assigned before
		/// the first such press.
		/// </summary>
		public ChangeMoveProfile OnTapChangeMoveProfile = null;
        
        public enum EProfile
        {
            None,
			Walk,
			Run,
			Flee,
			Chased
		}

		private EProfile m_state;
		public EProfile CurrentState
		{
            get
            {
                return m_state;
            }
			private set
            {
                // The setter refreshes the icon, so every state change passed through
                // HandleStateChange updates the sprite straight away.
                m_state = value;

                UpdateMovementIcon();
			}
		}
        
		public override void OnUIAlignmentChanged(bool _isRightHanded)
		{
            // Horizontal anchors go to 0 (left edge) or 1 (right edge). Vertical anchors stay at
            // 0, pinning the widget to the bottom.
            m_movementWidget.leftAnchor.Set(_isRightHanded == false ? 0.0f : 1.0f);
            m_movementWidget.rightAnchor.Set(_isRightHanded == false ? 0.0f : 1.0f);
           
            m_movementWidget.bottomAnchor.Set(0.0f);
            m_movementWidget.topAnchor.Set(0.0f);

            // Resetting and then updating the anchors applies the new relative values immediately
            // rather than on a later layout pass.
            m_movementWidget.ResetAnchors();
            m_movementWidget.UpdateAnchors();

			UpdateMovementIcon();
		}

        public void HandleStateChange(EProfile _newState)
        {
            CurrentState = _newState;
        }

        public void Init(Enum<SkillTypes> _skillFleeFromCombat)
        {
            gameObject.SetActive(true);

            m_fleeButton.Init(_skillFleeFromCombat);
        }

		public void Show()
        {
            m_fleeButton.StartFwTween();
        }

		public void Exclude()
		{
		}
		
		public void UpdateMovementIcon()
        {
            if ((CurrentState == EProfile.Flee) || (CurrentState == EProfile.Chased))
            {
                m_movementIcon.spriteName = c_fleeSpriteIconName;
            }
            else
            {
                // Left-handed, Walk shows "run" and every other state shows "walk". Right-handed,
                // Run shows "walk" and every other state shows "run". For example, left-handed
                // Walk gives hud_icon_walk_toggle_run. The handedness comes from the serialized
                // IsRightHanded flag.
                string state;
                if (IsRightHanded == false)
                {
                    state = m_state == EProfile.Walk ? "run" : "walk";
                }
                else
                {
                    state = m_state == EProfile.Run ? "walk" : "run";
                }

                m_movementIcon.spriteName = c_spriteIconNamePrefix + state;
            }
        }

        /// <summary>
        /// Refreshes the icon while the component is edited in the inspector.
        /// </summary>
        void OnValidate()
        {
            UpdateMovementIcon();
        }

        void OnPress(bool _isPressed)
		{
			if (m_state == EProfile.Flee)
            {
				return;
			}
			else
            {
				if(_isPressed == true)
                {
					OnTapChangeMoveProfile();
				}
			}
		}
        
        void OnDrag()
        { 
            if(m_state == EProfile.Flee)
            {
                // While fleeing, each drag event over the button is passed on to the spawned-skill
                // manager.
                SpawnedSkillManager.Instance.OnDragTowardsDeltaVector();
            }
        }

        /// <summary>
        /// Appends "pressed" or "released" to the button sprite prefix.
        /// </summary>
        private void UpdateButtonBackground(bool _pressed)
        {
            if (_pressed)
            {
                m_movementBackground.spriteName = c_spriteButtonNamePrefix + "pressed";
            }
            else
            {
                m_movementBackground.spriteName = c_spriteButtonNamePrefix + "released";
            }
        }

	}
}
