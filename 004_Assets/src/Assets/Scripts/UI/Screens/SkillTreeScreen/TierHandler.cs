/*
 * One tier of the tree: three skill buttons (active and two passives) and a lock, all given the
 * same 1-based tier id by Init. The lock's onUnlock is relayed: OnUnlock stores this tier in the
 * static Current and runs this tier's own onUnlock, which SkillTreeHandler maps back to a tier id.
 * Clear removes the relay and clears every child.
 */
using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.Utils.Extensions;

using AcierProtocol;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;
using static AcierProtocol.AssassinSkillInTraining;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class TierHandler : MonoBehaviour
	{
		/// <summary>
		/// The tier that relayed an unlock click last; it is shared by every tier and never reset
		/// here.
		/// </summary>
		public static TierHandler Current;
		public List<EventDelegate> onUnlock;
		[SerializeField]
		private SkillButtonHandler m_activeHandler;
		[SerializeField]
		private SkillButtonHandler m_passiveOneHandler;
		[SerializeField]
		private SkillButtonHandler m_passiveTwoHandler;
		[SerializeField]
		private LockHandler m_lockHandler;
		[SerializeField]
		private UIAlignmentBox m_skillsContainer;

		private SkillTreeData m_data;
		private SkillButtonHandler[] m_handlers;
		private SkillButtonHandler m_Highlighted;
		private int m_index;
#region methods
		public void Init(SkillTreeData _data, int _tierIndex)
		{
		    m_data = _data;
		    m_index = _tierIndex;
		    m_activeHandler.Init(_data, _tierIndex, SkillType.Active);
		    m_passiveOneHandler.Init(_data, _tierIndex, SkillType.PassiveOne);
		    m_passiveTwoHandler.Init(_data, _tierIndex, SkillType.PassiveTwo);
		    m_lockHandler.Init(_data, _tierIndex);
		    EventDelegate.Add(m_lockHandler.onUnlock, OnUnlock);
		}

		public void Clear()
		{
		    EventDelegate.Remove(m_lockHandler.onUnlock, OnUnlock);
		    m_activeHandler.Clear();
		    m_passiveOneHandler.Clear();
		    m_passiveTwoHandler.Clear();
		    m_lockHandler.Clear();
		    m_data = null;
		}

		private void Awake()
		{

		}

		private void OnDestroy()
		{

		}

		private void OnUnlock()
		{
		    // Must be set before Execute, because SkillTreeHandler reads it during the call.
		    Current = this;
		    EventDelegate.Execute(onUnlock);
		}

		private void OnDataChanged()
		{
		}

		private void UpdateHandler()
		{

		}
		
		private void OnReposition()
		{

		}
#endregion methods
	}
}
