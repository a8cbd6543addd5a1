/*
 * Generic base for unit frames that use a behaviour of type T. On scene load it tears down
 * sprites, hides the frame and registers OnBuffUiEvent with every entity under "BuffMessage", so
 * buff messages add or remove buff icons. Hide turns off visibility, resets the target id and
 * clears the buff and category controls. The frame is hidden on mission end and on mission unload,
 * and subclasses override Show.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.Mission.HUD
{
    public abstract class UIUnitFrame<T> : UIBase where T : UIUnitFrameBehaviour
    {
        #region Fields
        protected T UnitFrameBehaviour = null;
        /// <summary>
        /// Written only through the CurrentTargetId setter; Hide resets it to EntityId.None.
        /// </summary>
        EntityId m_currentTargetId = EntityId.None;
        #endregion Fields

        #region Public Functions

        protected UIUnitFrame() { }

        public override UIBaseBehaviour Details { get { return UnitFrameBehaviour; } }

        protected EntityId CurrentTargetId
        {
            set
            {
                m_currentTargetId = value;
            }
        }

        public override void OnMissionEnded()
        {
            SetVisible(false);
        }
        
        //used to broadcast to all system the OnSceneLoaded method
        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            Init();
        }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            UnitFrameBehaviour.Destroy();
        }

        public override void OnMissionLoaded()
        {
        }

        public override void OnMissionUnload()
        {
            // Hide runs before the base unload, so the controls are cleared while the mission is
            // still present.
            Hide();
            base.OnMissionUnload();
        }

        public override void OnMissionUnloaded()
        {

        }
        #endregion

        #region UI Update

        public override void UpdateFrame(float _deltaTime)
        {
            UpdateTransformations();
        }

        protected void Hide()
        {
            SetVisible(false);
            CurrentTargetId = EntityId.None;

            // Every category group is switched off so the next Show starts from a blank frame.
            UnitFrameBehaviour.controls.Buffs.HideAllBuffControls();
            UnitFrameBehaviour.Visible = false;
            UnitFrameBehaviour.controls.enemyGeneral.GetActive(false);
            UnitFrameBehaviour.controls.CivilianGeneral.GetActive(false);
            UnitFrameBehaviour.controls.GuardGeneral.GetActive(false);
            UnitFrameBehaviour.controls.SoldierGeneral.GetActive(false);
            UnitFrameBehaviour.controls.TemplarGeneral.GetActive(false);
        }

        protected virtual void Show(EntityId _entityId)
        {
        }
        #endregion Show/Hide

        #region Init
        void Init()
        {
            TearDownSprites();
            Hide();

            // The registration goes to every entity of global::Mission.Instance.
            global::Mission.Instance.EntityManager.SendMsgToAll(new BuffRegistrationMessage("BuffMessage", OnBuffUiEvent));
        }
        #endregion Init

        void OnBuffUiEvent(BuffUiEvent _message)
        {
            if(_message == null)
            {
                return;
            }

            // A registering message adds the buff with its translation key, debuff flag and stack
            // counts; otherwise the buff is removed by type and debuff flag.
            if(_message.m_registering)
            {
                UnitFrameBehaviour.controls.Buffs.AddBuff(_message.BuffType, _message.TraductionKey, _message.IsDebuff, _message.StackCount, _message.MaxStackCount);
            }
            else
            {
                UnitFrameBehaviour.controls.Buffs.RemoveBuff(_message.BuffType, _message.IsDebuff);
            }
        }

        public override void SetVisible(bool _isVisible)
        {
            base.SetVisible(_isVisible);
        }
    }
}
