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

            }
        }
        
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

        private void OnDisable()
        {

        }

		private void OnDestroy()
		{
		}

		private void EnableListeners()
		{
        }

		private void OnButtonClick()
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

		#region states
        private enum EState
        {
            Train, InstantTrain, Unlock
        }

        #endregion states
    }
}
