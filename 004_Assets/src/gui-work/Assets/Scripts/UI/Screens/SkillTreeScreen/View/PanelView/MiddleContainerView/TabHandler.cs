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

		}

		public void Clear()
		{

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

		}

		private void OnSecondClicked()
		{

		}

		private void InitTreeAfterSecondClassisChosen()
		{

		}
		#endregion methods
	}
}
