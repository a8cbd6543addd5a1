using System.Collections.Generic;

using AcierProtocol;
using static AcierProtocol.AssassinSkillInTraining;
using ProtoBuf;

using UnityEngine;

using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.UI.EnvironmentBridge;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using static Assets.Scripts.UI.Screens.Popup.PopUpConfiguration;
using Assets.Scripts.UI.Screens.SkillTreeScreen;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils;
using Assets.Scripts.UI.Utils.Extensions;

using FensaZa;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class SkillTreeDetails : MonoBehaviour
	{
		public List<EventDelegate> onChooseClass;
		[SerializeField]
		private SkillPointsHandler m_pointsHandler;

		[SerializeField]
		private AbortHandler m_abortHandler;

		[SerializeField]
		private TimeBarHandler m_timeBarHandler;

		[SerializeField]
		private TrainButtonHandler m_trainButtonHandler;

		[SerializeField]
		private TabHandler m_tabHandler;

		[SerializeField]
		private Panelhandler m_panelHandler;

		[SerializeField]
		private SkillTreeHandler m_treeHandler;

		[SerializeField]
		private SecondClassHandler m_classHandler;

		private UIScreen m_screen;
		private SkillTreeData m_data;

        private void Awake()
		{

		}

		private void OnDestroy()
		{

		}

		private void OnScreenActivate()
		{

		}
		private void OnScreenDeActivate()
		{

		}
		private void OnResetPoints()
		{

		}
		
		private void OnAbort()
		{

		}

		private void OnTrain()
		{

		}
        #region help method
        private void ShowInsufficientFundsPopUp(ISkillDefinition _skillDef, Utils.Extensions.SkillData[] _skillDatas, List<Resource> _costs, StringId _heading, StringId _description)
        {

        }

        private void ShowTrainPopup(ISkillDefinition _skillDef ,Utils.Extensions.SkillData _skillData, Utils.Extensions.TrainingCost _cost)
		{

		}

		private void OnInstantTrain()
		{

		}

		private void OnSelectSecondClass()
		{

		}
        private void OnSecondClassSelected()
        {
            
        }
        
        private void SetSecondClassAfterConfirmation()
        {

        }

		private void OnProfileUpdate()
		{
			
		}
		
		private void OnClassSelectionChange()
		{

		}

		private void OnUnlockTier(int _tierIndex)
		{

		}

		private void OnUnlockSkill()
		{

		}

		private void EnableListeners()
		{

		}

		private void DisableListeners()
		{

		}
		#endregion help method
		#region general screen method
		private void ReloadScreen()
		{
		}

		private void InitScreen(SkillTreeData _data)
		{
			
		}

		private void PurgeScreen()
		{

		}

		private void ResetScreen()
		{

		}
		#endregion general screen method
		#region network method
		private void Train()
        {

        }

        private void InstantTrain(Resource _cost)
		{

		}

		private void Abort()
		{

		}

		private void ResetPoints()
        {

        }

        private void UnlockTierAsync(UIAssasinId _assassin, int _tierId, AcierProtocol.AssassinSkillInTraining.SkillClass _class)
        {

        }
        
        private void UnlockSkillAsync(UIAssasinId _assassin, int _tierId, AcierProtocol.AssassinSkillInTraining.SkillClass _class)
		{

		}
		#endregion network method
        #region callbacks
        private void OUnlockPassiveSkillCallback(System.IAsyncResult _ar)
        {

        }
        private void OnUnlockTierCallback(System.IAsyncResult _ar)
        {

        }
        private void OnResetSkillPointsCallback(System.IAsyncResult _ar)
		{

		}
		#endregion callbacks
	}
}
