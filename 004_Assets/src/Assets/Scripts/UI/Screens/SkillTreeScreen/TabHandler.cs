/*
 * Switches the tree between the assassin's base class and second class through two tabs. Init sets
 * up both tabs (the first flagged as primary), marks the primary tab current and listens to both
 * clicks; Clear undoes this. Choosing a tab writes SkillTreeData.SelectedClass, which clears the
 * selected skill and fires the class and skill selection events.
 */
using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.TweenHandling;
using Assets.Scripts.UI.Screens.SkillTreeScreen;


namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class TabHandler : MonoBehaviour
	{
		public List<EventDelegate> onSelectSecondClass;
		[SerializeField]
		private ClassTabHandler m_primaryClass;
		[SerializeField]
		private ClassTabHandler m_secondClass;
        [SerializeField]
	    private TweenHandler m_tweener;
		private SkillTreeData m_data;
		private ClassTabHandler m_currentTab;
		
		#region methods
		public void Init(SkillTreeData _data, SkillTreeDetails _details)
		{
		    m_data = _data;
		    m_primaryClass.Init(_data, true);
		    m_secondClass.Init(_data, false);
		    m_currentTab = m_primaryClass;
		    EventDelegate.Add(m_primaryClass.onClick, OnFirstClicked);
		    EventDelegate.Add(m_secondClass.onClick, OnSecondClicked);
		}

		public void Clear()
		{
		    EventDelegate.Remove(m_primaryClass.onClick, OnFirstClicked);
		    EventDelegate.Remove(m_secondClass.onClick, OnSecondClicked);
		    m_primaryClass.Clear();
		    m_secondClass.Clear();
		    m_data = null;
		}

		private void Awake()
		{

		}

		private void OnDisable()
		{

		}

		private void OnEnable()
		{

		}

		private void OnDataUpdated()
		{

		}

		private void OnFirstClicked()
		{
		    m_currentTab = m_primaryClass;
		    m_data.SelectedClass = m_data.PrimaryClass;
		}

		private void OnSecondClicked()
		{
		    // With no extended class yet, this only raises onSelectSecondClass, which opens the
		    // class picker; the current tab and the selected class stay unchanged.
		    if (m_data.SecondaryClass == null)
		    {
		        EventDelegate.Execute(onSelectSecondClass);
		        return;
		    }
		    InitTreeAfterSecondClassisChosen();
		}

		private void InitTreeAfterSecondClassisChosen()
		{
		    m_currentTab = m_secondClass;
		    m_data.SelectedClass = m_data.SecondaryClass.TypeId;
		}
		#endregion methods
	}
}
