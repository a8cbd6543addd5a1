/*
 * One button on the skill wheel. Init moves its icon container to a fixed offset for its
 * Direction. Selection activates the name label and swaps the background for the selected decal
 * and its tween, and the end of a cooldown unselects the button. The press, release, drag, update
 * and destroy overrides are empty.
 */
using Assets.Scripts.Audio;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Ingame.Behaviours.Skills;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UISkillButtonBehaviour : UISkillButtonBaseBehaviour
    {
        public enum EDirection
        {
            TopMiddle,
            TopLeft,
            BottomLeft,
            BottomMiddle,
            BottomRight,
            TopRight,
        }
        /// <summary>
        /// A change takes effect only when Init runs UpdateSkillLayout again.
        /// </summary>
        public EDirection Direction = EDirection.TopMiddle;

        /// <summary>
        /// The depth of the wheel's widgets in front of its centre.
        /// </summary>
        public const float c_zDistanceFromCenter = 0.0f;
        /// <summary>
        /// The setter is protected, so only this class and its subclasses can set the skill type.
        /// </summary>
        public override Enum<SkillTypes> SkillType { protected set; get; }

        [SerializeField]
        private GameObject m_iconContainer;
        [SerializeField]
        private UITexture m_skillIconTexture;
        [SerializeField]
        private UISprite m_skillBackground;
        [SerializeField]
        private UISprite m_selectedDecal;
        [SerializeField]
        private TweenAlpha m_selectionDecalTween;
        [SerializeField]
        private UILabel m_skillName;
        [SerializeField]
        private UISkillsWheelBehaviour m_skillsWheel;
        
        Texture2D m_skillPressed;
        Texture2D m_skillReleased;
        ISkillDefinition m_skillDescription;

        /// <summary>
        /// Places the button on the wheel at its direction.
        /// </summary>
        public void Init()
        {
            UpdateSkillLayout();
        }

        public override void OnPressed()
        { 
            
        }
        public override void OnReleased()
        { 
            
        }
        public override void OnDrag()
        { 
            
        }
        
        protected override void OnDestroy()
        { 
            
        }

        protected override void OnSelected()
        {
            m_skillName.gameObject.SetActive(true);
            // Driven by the controller's IsSelected. When selected, the decal and its tween are on
            // and the background is off, and the reverse when not. The name label is activated
            // either way.
            m_selectedDecal.enabled = SkillControllerBehaviour.IsSelected;
            m_selectionDecalTween.enabled = SkillControllerBehaviour.IsSelected;
            m_skillBackground.enabled = !SkillControllerBehaviour.IsSelected;
        }

        protected override void OnUpdateSkill()
        { 
            
        }

        protected override void OnCoolDownCompleted()
        {
            UnSelect();
        }

        protected override void UpdateSkillLayout()
        {
            Vector3 objectLocalPosition;

            // Offsets lie on a ring of radius 212. The diagonal entries use 147 on both axes,
            // which puts them about 208 from the centre (√(147² + 147²)). BottomLeft sits straight
            // left and TopRight straight right.
            switch (Direction)
            { 
                case EDirection.TopMiddle:
                    objectLocalPosition = new Vector3(0, 212, 0);
                    break;
                case EDirection.TopLeft:
                    objectLocalPosition = new Vector3(-147, 147, 0);
                    break;
                case EDirection.BottomLeft:
                     objectLocalPosition = new Vector3(-212, 0, 0);
                    break;
                case EDirection.BottomMiddle:
                    objectLocalPosition = new Vector3(0, -212, 0);
                    break;
                case EDirection.BottomRight:
                    objectLocalPosition = new Vector3(147, -147, 0);
                    break;
                case EDirection.TopRight:
                    objectLocalPosition = new Vector3(212, 0, 0);
                    break;
                default:
                    // Any value outside the six cases leaves the icon at the wheel's centre.
                    objectLocalPosition = new Vector3(0, 0, 0);
                    break;
            }
            
            m_iconContainer.transform.localPosition = objectLocalPosition;
        }
    }
}
