/*
 * Holds the four tiers of the tree in order and passes a tier's unlock click up as a tier id.
 * Awake builds m_tierHandlers, so it must run before Init, which gives tier i the id i + 1 and
 * subscribes to its onUnlock. SkillTreeDetails assigns OnUnlockHandler while the screen is active.
 */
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
		    m_data = _data;
		    for (int i = 0; i < m_tierHandlers.Length; i++)
		    {
		        m_tierHandlers[i].Init(_data, i + 1);
		        EventDelegate.Add(m_tierHandlers[i].onUnlock, OnUnlockClicked);
		    }
		}

		public void Clear()
		{
		    foreach (TierHandler tier in m_tierHandlers)
		    {
		        EventDelegate.Remove(tier.onUnlock, OnUnlockClicked);
		        tier.Clear();
		    }
		    m_data = null;
		}

		private void Awake()
		{
		    m_tierHandlers = new[] { m_Tier1, m_Tier2, m_Tier3, m_Tier4 };
		}

		private void OnDestroy()
		{

		}

		private void OnUnlockClicked()
		{
		    if (OnUnlockHandler != null && TierHandler.Current != null)
		    {
		        // TierHandler.Current is the tier that just fired; m_Tier3 sits at index 2, which
		        // gives tier id 3. A Current from outside this tree gives IndexOf -1, and so id 0.
		        OnUnlockHandler(System.Array.IndexOf(m_tierHandlers, TierHandler.Current) + 1);
		    }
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
