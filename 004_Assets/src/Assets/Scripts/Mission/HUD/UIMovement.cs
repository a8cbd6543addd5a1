/*
 * Drives the movement HUD widget. Init fetches its behaviour, points all five movement buttons at
 * one handler that asks MissionManager to change the player's move profile, and reads whether the
 * mission has a tutorial. InitLogic pushes the player's flee skill state to the flee button. Then,
 * each frame while active, UpdateMovementState switches each control on or off from the inherited
 * CurrentMove, ModifierMove and IsRunning values. Ending the mission hides the widget, and a
 * right-handed layout moves the left-side controls under the right root.
 */
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.UI.Ingame;
using Assets.Scripts.UI.Ingame.Behaviours;
using SolraDor.Messenger;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.HUD
{
    public class UIMovement : UISkillBase
    {
        #region Fields
        private UIMovementBehaviour m_movementBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.Movement; } }

        public override UIBaseBehaviour Details { get { return m_movementBehaviour; } }
        private float m_delayWalkRunUpdateTimer;
		/// <summary>
		/// InitLogic resets this tracker to FleeFromCombat before reading it for the skill event.
		/// </summary>
		private Enum<SkillTypes> m_skillFleeFromCombat = new Enum<SkillTypes>(SkillTypes.FleeFromCombat, 2);
        /// <summary>
        /// Set in Init from HasTutorial; while it is true, UpdateMovementState passes false to Root
        /// every frame.
        /// </summary>
        private bool m_hideMovementController;
        #endregion Fields

		#region Public Functions
        public UIMovement()
        {
        }
           
        /// <summary>
        /// Nothing is refreshed while the widget is inactive, so the controls keep their last
        /// state.
        /// </summary>
        public override void UpdateFrame(float _deltaTime)
        {
            if(IsActive)
            {
                UpdateMovementState();
            }
        }
        
        protected override void Init()
        {
            // The fresh instance is handed to GetBehaviour, and the returned behaviour replaces
            // it.
            m_movementBehaviour = new UIMovementBehaviour();
            m_movementBehaviour = UIScreenWidgetManager.Instance.GetBehaviour(ScreenWidgetType, m_movementBehaviour);
            // Every button calls the same handler, so the new profile comes from MissionManager
            // and not from which button was tapped.
            m_movementBehaviour.controls.flee.ButtonComponent.onClick.AddListener(OnTapChangeMoveProfile);
            m_movementBehaviour.controls.Walk_Normal.ButtonComponent.onClick.AddListener(OnTapChangeMoveProfile);
            m_movementBehaviour.controls.Run_Normal.ButtonComponent.onClick.AddListener(OnTapChangeMoveProfile);
            m_movementBehaviour.controls.Walk_Flee.ButtonComponent.onClick.AddListener(OnTapChangeMoveProfile);
            m_movementBehaviour.controls.Run_Flee.ButtonComponent.onClick.AddListener(OnTapChangeMoveProfile);
            m_hideMovementController = MissionManager.MissionDescription.HasTutorial();
        }
        
        protected override void InitLogic()
        {            
			m_skillFleeFromCombat.Change(SkillTypes.FleeFromCombat);
			// The event carries true when the player's skill value is above zero, so a value of 0
			// marks the flee skill as unavailable.
			OnSkillUpdate(new SkillEvent(
                    m_skillFleeFromCombat.GetCurrent(),
                    global::Mission.Instance.GameState.Player.GetSkillValue(m_skillFleeFromCombat.GetCurrent()) > 0
                    ));
        }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            m_movementBehaviour.Destroy();
        }

        public override void OnMissionUnloaded()
        {
            base.OnMissionUnloaded();
            SetVisible(false);
        }
        #endregion
        
        #region Public Functions
        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }
        #endregion Utility Methods
        
        public override void OnMissionEnded()
        {
            SetVisible(false);
            ProceduralMissionManager instance = ProceduralMissionManager.Instance;
            // TearDownSprites runs only when a procedural manager exists and is in automation
            // mode.
            if(instance != null && instance.IsAutomation)
                TearDownSprites();
        }

        public override void OnMissionOutroStarted()
        {
        }

        public override void OnUIAlignmentChanged(bool _isRightHanded)
        {
            base.OnUIAlignmentChanged(_isRightHanded);
            // Only the right-handed case moves anything; switching back to left-handed does not
            // return the children.
            if(_isRightHanded)
            {
                int numChildren = m_movementBehaviour.controls.LeftRoot.transform.childCount;
                // Counting down from the last index keeps the remaining indices valid while each
                // reparented child leaves LeftRoot; with 3 children the loop visits 2, 1 and 0.
                while(numChildren-- > 0)
                {
                    m_movementBehaviour.controls.LeftRoot.transform.GetChild(numChildren).SetParent(m_movementBehaviour.controls.RightRoot.transform);
                }
            }
        }

        public void OnTapChangeMoveProfile()
        {
            MissionManager.ChangeCurrentPlayerMoveProfile();
        }
        
        #region UI Update
        protected override void OnSkillUpdate(SkillEvent _message)
		{
			// Skill updates only affect the flee button's state.
			OnSkillUpdateButton(_message, m_movementBehaviour.controls.flee);
        }
        #endregion

        /// <summary>
        /// Each control receives a flag worked out from the current state: the master group when
        /// the modifier is Defensive or Offensive, a run mode only when its modifier matches and
        /// the player is running, and the walk and run pairs by CurrentMove and IsRunning. For
        /// example, CurrentMove Flee with IsRunning true gives true to Run_Flee and false to
        /// Walk_Flee, Walk_Normal and Run_Normal.
        /// </summary>
        void UpdateMovementState()
        {
            // Master
            m_movementBehaviour.controls.MasterMovementGroup.GetActive(ModifierMove == MoveProfile.EMoveProfile.Defensive || ModifierMove == MoveProfile.EMoveProfile.Offensive);
            m_movementBehaviour.controls.ModeRunDefensive.GetActive(ModifierMove == MoveProfile.EMoveProfile.Defensive ? IsRunning : false);
            m_movementBehaviour.controls.ModeRunOffensive.GetActive(ModifierMove == MoveProfile.EMoveProfile.Offensive ? IsRunning : false);
            // Normal
            m_movementBehaviour.controls.Walk_Normal.GetActive(CurrentMove == MoveProfile.EMoveProfile.Normal ? !IsRunning : false);
            m_movementBehaviour.controls.Run_Normal.GetActive  (CurrentMove == MoveProfile.EMoveProfile.Normal ? IsRunning : false);
            // Flee
            m_movementBehaviour.controls.Walk_Flee.GetActive(CurrentMove == MoveProfile.EMoveProfile.Flee ? !IsRunning : false);
            m_movementBehaviour.controls.Run_Flee.GetActive  (CurrentMove == MoveProfile.EMoveProfile.Flee ? IsRunning : false);

            m_movementBehaviour.controls.Root.GetActive(!m_hideMovementController);
        }
	}
}
