/*
 * One button whose job depends on the selected skill: train its next level, finish the running
 * training at once, or unlock it. UpdateHandler picks the state and label on every data change and
 * skill selection change. A click runs the event list of the current state, which SkillTreeDetails
 * answers, and the click is hooked only while the button is enabled.
 */
using System.Collections.Generic;

using UnityEngine;

using Assets.Scripts.UI.Localization;


namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class TrainButtonHandler : MonoBehaviour
	{
        private static StringId s_TRAIN_ID = new StringId("mta_skill_train");
        private static StringId s_INSTANT_TRAIN_ID = new StringId("mta_common_instant_update");
        private static StringId s_UNLOCK_ID = new StringId("mta_skill_unlock");
        public List<EventDelegate> onTrain;
        public List<EventDelegate> onInstantTrain;
        public List<EventDelegate> onUnlockSkill;
        [SerializeField]
        private UIButton m_button;

        [SerializeField]
        private UILabel m_label;

		private SkillTreeData m_data;
		private EState m_state;

        public bool Visible
        {
            set
            {
                NGUITools.SetActive(m_button.gameObject, value);
            }
        }
        
        public void Init(SkillTreeData _data)
        {
            m_data = _data;
            EventDelegate.Add(m_data.onDataChanged, OnDataUpdated);
            EventDelegate.Add(m_data.onSkillSelectionChange, OnSelectedSkillChange);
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
            EnableListeners();
        }

        private void OnDisable()
        {
            EventDelegate.Remove(m_button.onClick, OnButtonClick);
        }

		private void OnDestroy()
		{
		}

		private void EnableListeners()
		{
		    EventDelegate.Add(m_button.onClick, OnButtonClick);
		}

		private void OnButtonClick()
		{
		    // m_state is whatever UpdateHandler set last; before any update it is Train, the
		    // enum's first value.
		    switch (m_state)
		    {
		        case EState.Train:
		            EventDelegate.Execute(onTrain);
		            break;
		        case EState.InstantTrain:
		            EventDelegate.Execute(onInstantTrain);
		            break;
		        case EState.Unlock:
		            EventDelegate.Execute(onUnlockSkill);
		            break;
		    }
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
		    if (m_data == null)
		    {
		        // After Clear the button keeps its last state and label.
		        return;
		    }
		    int tierId;
		    AcierProtocol.AssassinSkillInTraining.SkillType type;
		    m_data.SelectedPosition(out tierId, out type);
		    AcierProtocol.AssassinSkill skill = tierId > 0 ? m_data.Skill(tierId, type) : null;
		    // The checks run in order: the skill in training always gets InstantTrain; a skill
		    // with no state (its tier is locked) or one not yet unlocked gets Unlock; only an
		    // unlocked skill gets Train.
		    m_state = m_data.SelectedInTraining ? EState.InstantTrain : skill == null || !skill.unlocked ? EState.Unlock : EState.Train;
		    // Hidden when no skill is selected. In the Train state it is also hidden when there is
		    // no next level, for example a skill already at its top level in the statics.
		    Visible = tierId > 0 && (m_state != EState.Train || m_data.NextLevelCost != null);
		    m_label.text = (m_state == EState.Train ? s_TRAIN_ID : m_state == EState.InstantTrain ? s_INSTANT_TRAIN_ID : s_UNLOCK_ID).GetLocalizedString();
		}

		#region states
        private enum EState
        {
            Train, InstantTrain, Unlock
        }

        #endregion states
    }
}
