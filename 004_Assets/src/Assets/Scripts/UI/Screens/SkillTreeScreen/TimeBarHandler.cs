/*
 * Shows the remaining time and progress of the skill in training. Init subscribes to data changes
 * and skill selection changes, then draws at once; each event redraws from SkillTreeData.Training,
 * and Clear unsubscribes both. With nothing training, the label reads 00:00 and the bar is empty.
 */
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
	        m_data = _data;
	        AddListeners();
	        UpdateHandler();
	    }

		public void Clear()
		{
		    if (m_data != null)
		    {
		        EventDelegate.Remove(m_data.onDataChanged, OnDataUpdated);
		        EventDelegate.Remove(m_data.onSkillSelectionChange, OnSelectedSkillChange);
		    }
		    m_data = null;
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
            EventDelegate.Add(m_data.onDataChanged, OnDataUpdated);
            EventDelegate.Add(m_data.onSkillSelectionChange, OnSelectedSkillChange);
        }

		private void OnDataUpdated()
		{
		    UpdateHandler();
		}

		private void OnSelectedSkillChange()
		{
		    UpdateHandler();
		}

		private void UpdateHandler()
		{
		    AcierProtocol.AssassinSkillInTraining training = m_data == null ? null : m_data.Training;
		    m_timerPending = training != null;
		    UpdateTimeLabel(training == null ? 0 : training.remainingTimeInMs);
		    UpdateProgressBar(training == null ? 0 : training.remainingTimeInMs, training == null ? 0 : training.totalTimeInMs);
		}

		private void UpdateTimeLabel(long _time)
		{
		    System.TimeSpan left = System.TimeSpan.FromMilliseconds(_time);
		    // Minutes are total minutes and do not wrap at 60: 5,430,000 ms reads 90:30.
		    m_timeLabel.text = string.Format("{0:D2}:{1:D2}", (int)left.TotalMinutes, left.Seconds);
		}
		private void UpdateProgressBar(long _remaining, long _max)
		{
		    if (m_progressBar != null)
		    {
		        // This is the fraction done: 30,000 ms left of 120,000 gives 1 - 0.25 = 0.75. A
		        // total of 0 or less gives 0 instead of dividing by it.
		        m_progressBar.value = _max <= 0 ? 0f : 1f - (float)_remaining / _max;
		    }
		}
		#endregion methods
	}
}
