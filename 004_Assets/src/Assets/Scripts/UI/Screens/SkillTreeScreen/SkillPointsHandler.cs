/*
 * Shows the active assassin's unspent skill points and offers a reset button. Only onDataChanged
 * triggers a redraw, because the points come from the assassin and not from the selected class or
 * skill. The reset click is hooked while enabled and runs onResetPoints, which SkillTreeDetails
 * answers with a skill tree reset request.
 */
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
		    m_data = _data;
		    EventDelegate.Add(m_data.onDataChanged, OnDataUpdated);
		    UpdateHandler();
		}

		public void Clear()
		{
		    if (m_data != null)
		    {
		        EventDelegate.Remove(m_data.onDataChanged, OnDataUpdated);
		    }
		    m_data = null;
		}

		private void Awake()
		{

		}

		private void UpdateHandler()
		{
		    AcierProtocol.Assassin assassin = m_data == null ? null : m_data.Assassin;
		    // Shows "0" when no data is set or no assassin is active.
		    m_pointLabel.text = assassin == null ? "0" : assassin.skillPoints.ToString();
		}

		private void OnEnable()
		{
		    EventDelegate.Add(m_resetButton.onClick, OnResetClick);
		}

		private void OnDisable()
		{
		    EventDelegate.Remove(m_resetButton.onClick, OnResetClick);
		}

		private void OnResetClick()
		{
		    EventDelegate.Execute(onResetPoints);
		}
		
		private void OnDataUpdated()
		{
		    UpdateHandler();
		}
		#endregion method
	}
}
