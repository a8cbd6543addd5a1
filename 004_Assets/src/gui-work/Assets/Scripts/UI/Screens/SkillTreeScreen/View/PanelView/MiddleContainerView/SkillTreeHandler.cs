using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.Screens.SkillTreeScreen;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class SkillTreeHandler : MonoBehaviour
    {
		public OnUnlock OnUnlockHandler;
		public List<EventDelegate> onSelectionChange;
		[SerializeField]
		private TierHandler m_Tier1;

		[SerializeField]
		private TierHandler m_Tier2;

		[SerializeField]
		private TierHandler m_Tier3;

		[SerializeField]
		private TierHandler m_Tier4;

		private TierHandler[] m_tierHandlers;
		private SkillTreeData m_data;
		#region time delegate
		public delegate void OnUnlock(int _tierIndex);
		#endregion time delegate
		#region methods
		public void Init(SkillTreeData _data)
		{

		}

		public void Clear()
		{

		}

		private void Awake()
		{

		}

		private void OnDestroy()
		{

		}

		private void OnUnlockClicked()
		{
		}

		private void OnDataUpdated()
		{

		}

		private void OnClassSelectionChange()
		{

		}

		private void UpdateHandler()
		{

		}
		#endregion methods
	}
}
