/*
 * One skill slot of a tier; it shows the assassin's level of that skill and selects the skill on
 * click. Init fixes the tier id and SkillType and subscribes to data and class changes, and both
 * of these redraw the level. A click stores the button in the static Current and writes the
 * statics' skill guid into SkillTreeData.SelectedSkill, which fires onSkillSelectionChange for the
 * other handlers.
 */
using System.Collections.Generic;

using UnityEngine;

using AcierProtocol;
using static AcierProtocol.AssassinSkillInTraining;

using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;


namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
    public class SkillButtonHandler : MonoBehaviour
	{
		public List<EventDelegate> onSelect;
		[SerializeField]
		private IconHandler m_activeHandler;
		[SerializeField]
		private IconHandler m_passiveHandler;
		[SerializeField]
		private SkillValueHandler m_ValueHandler;
        [SerializeField]
        private UIWidget m_widget;
	    private SkillTreeData m_data;
	    private SkillType m_type;
	    private int m_tierIndex;

	    public static SkillButtonHandler Current = null;
		public bool Highlighted
		{
			set
			{

			}
		}

		public void Init(SkillTreeData _data, int _tierIndex, SkillType _type)
		{
		    m_data = _data;
		    m_tierIndex = _tierIndex;
		    m_type = _type;
		    EventDelegate.Add(m_data.onDataChanged, OnDataUpdated);
		    EventDelegate.Add(m_data.onClassSelectionChanged, OnClassSelectionChange);
		    UpdateHandler();
		}
		public void Clear()
		{
		    if (m_data != null)
		    {
		        EventDelegate.Remove(m_data.onDataChanged, OnDataUpdated);
		        EventDelegate.Remove(m_data.onClassSelectionChanged, OnClassSelectionChange);
		    }
		    m_data = null;
		}
		
		private void Awake()
		{
		    // The click hook is added once for the object's life and is not tied to Init or
		    // OnEnable; the null check in OnSelected covers clicks that arrive after Clear.
		    UIEventListener.Get(gameObject).onClick += _go => OnSelected();
		}

		private void OnEnable()
		{

		}
		
		private void OnDisable()
		{

		}

		private void OnDataUpdated()
		{
		    UpdateHandler();
		}

		private void OnClassSelectionChange()
		{
		    UpdateHandler();
		}

		private void OnSelected()
		{
		    if (m_data == null)
		    {
		        return;
		    }
		    Current = this;
		    AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill skill = m_data.SkillDefinition(m_tierIndex, m_type);
		    // If the selected class has no statics' skill of this type in this tier, the selection
		    // becomes null, which clears it.
		    m_data.SelectedSkill = skill == null ? null : new UISkillId(skill.guid);
		}

		private void ClearHandler()
		{

		}

		private void UpdateHandler()
		{
		    AssassinSkill skill = m_data == null ? null : m_data.Skill(m_tierIndex, m_type);
		    if (m_ValueHandler != null)
		    {
		        // Shows "-" while the tier is locked or no data is set, and otherwise the level
		        // number, so level 3 gives "3". The search includes inactive children.
		        m_ValueHandler.gameObject.GetComponentInChildren<UILabel>(true).text = skill == null ? "-" : skill.level.ToString();
		    }
		}
	}
}
