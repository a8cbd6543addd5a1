/*
 * Holds the skill wheel's buttons. Init collects every UISkillButtonBehaviour under the container,
 * inactive ones included, and initialises each. UpdateSkillSelection deselects the stored
 * selection and then selects the first button facing the given direction.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours.Skills
{
    public class UISkillWheelBehaviour : MonoBehaviour
    {
        private readonly List<UISkillButtonBehaviour> m_children = new List<UISkillButtonBehaviour>();

        public GameObject SkillWheelChildContainer;

        private UISkillButtonBehaviour m_currentSelected;

        /// <summary>
        /// The skill buttons of the wheel.
        /// </summary>
        public List<UISkillButtonBehaviour> SkillButtonBehaviours
        {
            get { return m_children; }
        }

        public UISkillButtonBehaviour CurrentSelected
        {
            set
            {
                m_currentSelected = value;
            }
        }

        public void Init()
        {
            // The true argument includes inactive buttons.
            SkillWheelChildContainer.GetComponentsInChildren<UISkillButtonBehaviour>(true, m_children);

            foreach (var child in m_children)
            {
                child.Init();
            }
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
        }
        public void Exclude()
        {
            NGUITools.SetActive(gameObject, false);
        }

        public void UpdateSkillSelection(UISkillButtonBehaviour.EDirection _direction, bool _deselectAll)
        {
            if (m_currentSelected != null)
            {
                // m_currentSelected is set from outside through CurrentSelected; selecting a
                // button below does not update it.
                m_currentSelected.Deselect();
            }

            // With _deselectAll the method stops right after the deselect.
            if (_deselectAll)
                return;

            foreach (var child in m_children)
            {
                if (child.Direction == _direction)
                {
                    child.Select();
                    // Only the first button with a matching direction is selected.
                    break;
                }
            }
        }
    }
}
