using UnityEngine;

using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class TimeBarHandler : MonoBehaviour
	{
		#region constants
		private const float s_frequency = 1f;
		#endregion constants

		#region fields
		private static readonly StringId s_TimeId = new StringId("mta_time");
		#endregion fields

		#region values
		[SerializeField]
		private UILabel m_timeLabel;

		[SerializeField]
		private UIProgressBar m_progressBar;

		private SkillTreeData m_data;
		private bool m_timerPending;
		#endregion values

	    #region properties
	    public bool Enabled
        {
            set
            {

            }
        }
        #endregion properties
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

        private void OnEnable()
        {

        }

		private void OnDestroy()
		{

		}

		private void LateUpdate()
		{

        }

        private void AddListeners()
        {

        }

		private void OnDataUpdated()
		{

		}

		private void OnSelectedSkillChange()
		{

		}

		private void UpdateHandler()
		{

		}

		private void UpdateTimeLabel(long _time)
		{

		}
		private void UpdateProgressBar(long _remaining, long _max)
		{

		}
		#endregion methods
	}
}
