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

		}
		public void Clear()
		{

		}
		
		private void Awake()
		{

		}

		private void OnEnable()
		{

		}
		
		private void OnDisable()
		{

		}

		private void OnDataUpdated()
		{

		}

		private void OnClassSelectionChange()
		{

		}

		private void OnSelected()
		{

		}

		private void ClearHandler()
		{

		}

		private void UpdateHandler()
		{

		}
	}
}
