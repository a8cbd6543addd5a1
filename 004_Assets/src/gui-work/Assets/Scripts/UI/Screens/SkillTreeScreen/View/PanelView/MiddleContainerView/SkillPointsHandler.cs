using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class SkillPointsHandler : MonoBehaviour
	{
		public List<EventDelegate> onResetPoints;
        [SerializeField]
		private UILabel m_pointLabel;
		[SerializeField]
		private UIButton m_resetButton;

		private SkillTreeData m_data;
		#region properties
		public bool Enabled
		{
			set
			{

			}
		}
		#endregion properties
		#region method
		public void Init(SkillTreeData _data)
		{

		}

		public void Clear()
		{

		}

		private void Awake()
		{

		}

		private void UpdateHandler()
		{

		}

		private void OnEnable()
		{

		}

		private void OnDisable()
		{

		}

		private void OnResetClick()
		{

		}
		
		private void OnDataUpdated()
		{

		}
		#endregion method
	}
}
