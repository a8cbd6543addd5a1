using System;
using System.Collections.ObjectModel;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Utilities;
using AcierProtocol;
using Database;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.UI.LogicInterface
{
    /// <summary>
    /// The UI's view onto the mission logic: reads of mission and entity state, player commands,
    /// and subscription to the events the logic sends.
    /// </summary>
    public interface ILogicInterface
    {
        /// <summary>
        /// Only ILogicUiEvent types can be subscribed through here, so other messenger traffic is
        /// not reachable this way.
        /// </summary>
        void AddListener<T>(SolraDor.Messenger.Messenger.EventCallback<T> _handler) where T : ILogicUiEvent;

        /// <summary>
        /// Pass the same delegate given to AddListener, or nothing is removed.
        /// </summary>
        void RemoveListener<T>(SolraDor.Messenger.Messenger.EventCallback<T> _handler) where T : ILogicUiEvent;

        bool IsRunning { get; }

        float GameTime { get; }

        int GameTurn { get; }

        float GameTurnProgress { get; }

        float LastGameTurnTime { get; }

        float TurnDuration { get; }

        EMissionType MissionType { get; }

        EntityId PlayerId { get; }

        string PlayerName { get; }

        bool IsPlayerBeingChased { get; }

        EMovementSpeed PlayerSpeed { get; }

        EMovementSpeed PlayerChosenSpeed { get; }

        /// <summary>
        /// Lets the UI test a speed before offering it or passing it to SetPlayerSpeed.
        /// </summary>
        bool IsPlayerSpeedAllowed(EMovementSpeed _speed);

        void SetPlayerSpeed(EMovementSpeed _speed);

        EAlertLevel PlayerAlertLevel { get; }

        int PlayerNotoriety { get; }

        /// <summary>
        /// Turns a fractional notoriety into the whole number that PlayerNotoriety reports.
        /// </summary>
        int RoundNotoriety(float _notoriety);

        EntityId CurrentInteractionObject { get; }

        EntityId CurrentInteractionNpc { get; }

        bool CanRevice { get; }

        /// <summary>
        /// Returns whether the revive happened; CanRevice tells beforehand whether it may.
        /// </summary>
        bool Revive();
        EntityId SelectedEntityId { get; }

        EMapIconType GetMapIconType(EntityId _entityId);

        IReadonlyHumanoidDef GetHumanoidDef(EntityId _entityId);

        global::Assets.Scripts.Database.IReadonlyCharacterAppearance GetCharacterAppearance(EntityId _entityId);

        int GetThreatLevel(EntityId _entityId);

        string GetUnitName(EntityId _entityId);

        /// <summary>
        /// The typed getters below each read a stat as one type; this tells whether the entity has
        /// the stat at all.
        /// </summary>
        bool HasStatValue(EntityId _entityId, StatTypes.EStatType _statType);

        string GetStatValue_string(EntityId _entityId, StatTypes.EStatType _statType);

        int GetStatValue_int(EntityId _entityId, StatTypes.EStatType _statType);

        float GetStatValue_float(EntityId _entityId, StatTypes.EStatType _statType);

        bool GetStatValue_bool(EntityId _entityId, StatTypes.EStatType _statType);

        /// <summary>
        /// Health as a share of the maximum rather than an absolute value.
        /// </summary>
        float GetNormalizedHealth(EntityId _entityId);

        void CharacterInteraction_AcceptOffer(EntityId _npcId);

        void CharacterInteraction_RejectOffer(EntityId _npcId);

        EBuffType[] GetBuffs(EntityId _entity);

        /// <summary>
        /// list of available skills
        /// </summary>
        ReadOnlyCollection<Enum<SkillTypes>> SkillWheel { get; }

        /// <summary>
        /// determines if the assassin can use a skill
        /// </summary>
        bool Has(Enum<SkillTypes> _type);

        /// <summary>
        /// determines if the skill can be selected in its current state
        /// </summary>
        bool CanBeSelected(Enum<SkillTypes> _type);

        /// <summary>
        /// selects a skill
        /// </summary>
        bool Select(Enum<SkillTypes> _type);

        /// <summary>
        /// gets which skill is currently selected
        /// </summary>
        Enum<SkillTypes> SelectedSkill { get; }

        /// <summary>
        /// determines if a skill can be triggered in its we current state
        /// </summary>
        bool CanBeTriggered(Enum<SkillTypes> _type);

        /// <summary>
        /// determines if a skill can be triggered on the target entity in its we current state
        /// </summary>
        bool CanBeTriggered(Enum<SkillTypes> _type, EntityId _entityId);

        /// <summary>
        /// determines if a skill can be triggered on the currently selected entity in its we current state
        /// </summary>
        bool CanBeTriggeredOnSelectedEntity(Enum<SkillTypes> _type);

        /// <summary>
        /// Triggers a skill
        /// </summary>
        bool Trigger(Enum<SkillTypes> _type);

        /// <summary>
        /// Triggers a skill
        /// </summary>
        bool Trigger(Enum<SkillTypes> _type, EntityId _entityId);

        /// <summary>
        /// Triggers a skill on the currently selected entity
        /// </summary>
        bool TriggerOnSelectedEntity(Enum<SkillTypes> _skillType);

        /// <summary>
        /// determines if a skill can be aborted in its current state
        /// </summary>
        bool CanBeAborted(Enum<SkillTypes> _skillType);

        /// <summary>
        /// Aborts a skill
        /// </summary>
        bool Abort(Enum<SkillTypes> _skillType);

        /// <summary>
        /// Gets the skill's state
        /// </summary>
        global::Assets.Scripts.Mission.Logic.ESkillState GetState(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's activity state relative to GameTime
        /// </summary>
        bool GetIsActive(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's relative activity start time
        /// </summary>
        int GetActivityStart(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's relative activity end time
        /// </summary>
        int GetActivityEnd(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's relative activity duration
        /// </summary>
        int GetActivityDuration(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's cool down state relative to the GameTime
        /// </summary>
        bool GetIsCoolingDown(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's relative cool down start time
        /// </summary>
        int GetCoolDownStart(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's relative cool down end time
        /// </summary>
        int GetCoolDownEnd(Enum<SkillTypes> _type);

        /// <summary>
        /// gets the skill's relative cool down duration
        /// </summary>
        int GetCoolDownDuration(Enum<SkillTypes> _type);

        GameID GetGameID(Enum<SkillTypes> _type);

        /// <summary>
        /// Every icon made here goes back through ReleaseEntityIcon once it is no longer shown.
        /// </summary>
        IEntityIcon CreateEntityIcon();

        void ReleaseEntityIcon(IEntityIcon _icon);

        /// <summary>
        /// The same entity and icon pair given here is the pair RemoveEntityIcon expects.
        /// </summary>
        void AddEntityIcon(EntityId _entityId, IEntityIcon _icon);

        void RemoveEntityIcon(EntityId _entityId, IEntityIcon _icon);

        /// <summary>
        /// The visibility an entity's icon has unless the UI overrides it;
        /// SetDefaultEntityIconVisibility changes it.
        /// </summary>
        bool GetDefaultEntityIconVisibility(EntityId _entityId);

        void SetDefaultEntityIconVisibility(EntityId _entityId, bool _visibility);

        void WidgetGotPressed(string _path);

        /// <summary>
        /// Whether the player is fleeing (chased by an enemy).
        /// </summary>
        bool IsPlayerFleeing();

        /// <summary>
        /// Whether the mission has a player.
        /// </summary>
        bool HasPlayers();

        /// <summary>
        /// Whether the local player hosts the mission.
        /// </summary>
        bool IsLocalPlayerHost();

        /// <summary>
        /// Whether another player hosts the mission.
        /// </summary>
        bool HasHost();

        /// <summary>
        /// Lets the hireling of the mission go, then runs the callback.
        /// </summary>
        void OnHirelingRemovedCall(AsyncCallback _callback);

        /// <summary>
        /// Sends the end of the mission to the game server; _asyncCallback then _onFinished get its answer.
        /// </summary>
        void EndMission(AsyncCallback _asyncCallback, AsyncCallback _onFinished, object _state, Assets.Scripts.UI.Network.UINetworkAdaptor.DataStoreRequestFunction _request);

        /// <summary>
        /// Restarts the mission; _asyncCallback then _onFinished are told it restarts.
        /// </summary>
        void RetryMission(AsyncCallback _asyncCallback, AsyncCallback _onFinished, object _state, Assets.Scripts.UI.Network.UINetworkAdaptor.DataStoreRequestFunction _request);

        /// <summary>
        /// Leaves the mission for the animus (the hub).
        /// </summary>
        void GoToAnimus(AsyncCallback _asyncCallback, AsyncCallback _onFinished, object _state, Assets.Scripts.UI.Network.UINetworkAdaptor.DataStoreRequestFunction _request);

        /// <summary>
        /// The handler that logs in again and sends the request of the mission again.
        /// </summary>
        void SetReloginHandler(Assets.Scripts.UI.Network.UINetworkAdaptor.ReloginHandler _handler);
    }
}
