using System;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using AcierProtocol;
using Assets.Scripts.Mission.UI;
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Combat;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class LogicInterface : FrameUpdateableComponent, UI.LogicInterface.ILogicInterface
    {
        private readonly BBList<ILogicUiEvent> m_EventQueue;
        private PlayerCharacter m_PlayerCharacter;
        private bool m_firstTurn;

        #region interface

        public void AddListener<T>(Messenger.EventCallback<T> _handler) where T : ILogicUiEvent
        {

        }

        public void RemoveListener<T>(Messenger.EventCallback<T> _handler) where T : ILogicUiEvent
        {

        }

        public void SetPlayerSpeed(EMovementSpeed _speed)
        {

        }

        public void CharacterInteraction_AcceptOffer(EntityId _npcId)
        {

        }

        public void CharacterInteraction_RejectOffer(EntityId _npcId)
        {

        }
        #endregion

        #region UI event generating functions

        internal void Combat_Hit(Character _source, Character _target, float _delta, bool _critical, Boolean _deflectDamage)
        {

        }

        public void Combat_Dodge(Character _source, Character _target)
        {

        }

        internal void Combat_Parry(Character _source, Character _target)
        {

        }

        internal void Combat_Enter(Character _source)
        {

        }

        internal void Combat_Exit(Character _source)
        {

        }

        internal void Combat_Select()
        {

        }

        internal void Combat_PrepareAttack(Character _source, Character _target, float _duration)
        {

        }

        public void ReleaseEntityIcon(UI.LogicInterface.IEntityIcon _icon)
        {

        }

        public void AddEntityIcon(EntityId _entityId, UI.LogicInterface.IEntityIcon _icon)
        {

        }

        public void RemoveEntityIcon(EntityId _entityId, UI.LogicInterface.IEntityIcon _icon)
        {

        }

        public void SetDefaultEntityIconVisibility(EntityId _entityId, bool _visibility)
        {

        }

        public void WidgetGotPressed(string _path)
        {

        }

        public void Tutorial_WidgetHighlight(string _path, bool _enabled)
        {

        }

        public void Tutorial_WidgetVisible(string _path, bool _visible)
        {

        }

        public void Tutorial_WidgetBlocked(string _path, bool _blocked)
        {

        }

        public void Tutorial_SetActive(bool _active)
        {

        }
        #endregion

        #region Core

        private void UpdateCache()
        {

        }
        #endregion

        #region Event Handler

        private void OnCombatCounterEvent(CombatCounterEvent message)
        {
        }

        private void OnBuffEvent(BuffEvent message)
        {
        }

        private void OnSkillEvent(SkillEvent message)
        {
        }

        private void OnCharacterInteraction(StateChangedMessage<CharacterInteraction> message)
        {
        }

        private void OnStatValueChangedEvent(StatValueChangedEvent message)
        {
        }

        private void OnEntityMapIconChanged(IEntity _entity, EMapIconType _mapIconType)
        {
        }

        public void OnSendInfo(EInfoEventType _infoType, int _textId = -1, bool _waitForConfirmation = false)
        {

        }

        private void OnEntityRegistered(IEntity _entity)
        {
        }

        private void OnEntityUnregistered(IEntity _entity)
        {
        }

        private void OnPlayerMain(IStateMachine _stateMachine, EStateType _from, EStateType _to)
        {
        }
        #endregion

        #region Own

        public void FireEvents()
        {
        }
        #endregion

        #region Component

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {

        }

        public override void Detach()
        {

        }

        public override void OnActivate()
        {
        }

        public override void OnUnregistered()
        {
        }

        #endregion

        #region Update

        public override void DoFrameUpdate(float _deltaTime)
        {
        }
        #endregion

        #region FirstTurnEvent's

        private void OnFirstTurn()
        {
        }

        private bool FirstTurn
        {
            set {  }
        }
        #endregion
    }
}
