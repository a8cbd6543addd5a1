/*
 * Bridges the mission logic and its UI: the UI reads game state, the player, entity stats, skill
 * timings and icon settings through it, and issues player actions such as skill triggers, speed
 * choice, revive and mission end, retry or leave. Outgoing events are gathered in a queue by
 * OnSendInfo and the entity registration handlers, and FireEvents broadcasts them on the Messenger
 * singleton at the end of each frame update; the player's skill events are rebroadcast at once
 * instead. OnActivate must run first: it subscribes to buff, skill and entity registration events
 * and arms the first-turn flag, so the first DoFrameUpdate announces the entities already present.
 * Each frame refreshes the cached player character before anything else, and many player-dependent
 * members fall back to an invalid id, zero or false while there is none. Per-entity buff lists,
 * icon lists and icon visibility live in dictionaries that are cleared when the entity
 * unregisters.
 */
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
        /// <summary>
        /// UI events waiting for the next FireEvents call; OnSendInfo and the entity registration
        /// handlers add to it and FireEvents empties it.
        /// </summary>
        private readonly BBList<ILogicUiEvent> m_EventQueue;
        /// <summary>
        /// Refreshed from LogicMain.PlayerEntity by UpdateCache on activation and on every frame,
        /// so it may be null before a player exists.
        /// </summary>
        private PlayerCharacter m_PlayerCharacter;
        /// <summary>
        /// Set by OnActivate and cleared on the first frame update, which then announces every
        /// existing entity to the UI.
        /// </summary>
        private bool m_firstTurn;
        /// <summary>
        /// Only changed through SetPlayerSpeed, which accepts a value only while a player exists
        /// and the value is a defined EMovementSpeed member.
        /// </summary>
        private EMovementSpeed m_PlayerChosenSpeed = EMovementSpeed.Walk;
        /// <summary>
        /// Keeps its invalid value in the shown code; only CurrentInteractionObject reads it.
        /// </summary>
        private EntityId m_CurrentInteractionObject = EntityId.InvalidId;
        /// <summary>
        /// Set by accepting an NPC's offer and reset to the invalid id when that same NPC's offer
        /// is rejected.
        /// </summary>
        private EntityId m_CurrentInteractionNpc = EntityId.InvalidId;
        /// <summary>
        /// Set by a skill trigger on an entity and reset to the invalid id when that entity
        /// unregisters.
        /// </summary>
        private EntityId m_SelectedEntityId = EntityId.InvalidId;
        /// <summary>
        /// The default value stands for no selection; Select sets it and Abort resets it to the
        /// default.
        /// </summary>
        private Enum<SkillTypes> m_SelectedSkill;
        private readonly System.Collections.Generic.List<Enum<SkillTypes>> m_SkillWheel = new System.Collections.Generic.List<Enum<SkillTypes>>();
        /// <summary>
        /// Icons the UI attached to each entity, so that SetDefaultEntityIconVisibility can reach
        /// all of them; an entity's list is dropped once its last icon is removed.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<EntityId, System.Collections.Generic.List<UI.LogicInterface.IEntityIcon>> m_EntityIcons = new System.Collections.Generic.Dictionary<EntityId, System.Collections.Generic.List<UI.LogicInterface.IEntityIcon>>();
        /// <summary>
        /// Only entities given an explicit visibility appear here; an entity without an entry
        /// counts as visible.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<EntityId, bool> m_DefaultEntityIconVisibility = new System.Collections.Generic.Dictionary<EntityId, bool>();
        /// <summary>
        /// Icons the UI handed back, hidden, so that CreateEntityIcon can give them out again in
        /// last-in, first-out order.
        /// </summary>
        private readonly System.Collections.Generic.Stack<UI.LogicInterface.IEntityIcon> m_ReleasedEntityIcons = new System.Collections.Generic.Stack<UI.LogicInterface.IEntityIcon>();
        /// <summary>
        /// Buff types per entity as added and removed by buff events; a type appears once for each
        /// add not yet matched by a remove.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<EntityId, System.Collections.Generic.List<EBuffType>> m_Buffs = new System.Collections.Generic.Dictionary<EntityId, System.Collections.Generic.List<EBuffType>>();

        public LogicInterface()
        {
            m_EventQueue = new BBList<ILogicUiEvent>();
        }

        #region interface

        public void AddListener<T>(Messenger.EventCallback<T> _handler) where T : ILogicUiEvent
        {
            // Goes to the same Messenger singleton that FireEvents and OnSkillEvent broadcast on,
            // so a handler added here receives the queued UI events of type T.
            Messenger.Instance.AddListener(_handler);
        }

        public void RemoveListener<T>(Messenger.EventCallback<T> _handler) where T : ILogicUiEvent
        {
            Messenger.Instance.RemoveListener(_handler);
        }

        public void SetPlayerSpeed(EMovementSpeed _speed)
        {
            // A request that IsPlayerSpeedAllowed refuses, for example one made before the player
            // exists, is dropped and the previous choice stays.
            if (IsPlayerSpeedAllowed(_speed))
            {
                m_PlayerChosenSpeed = _speed;
            }
        }

        #region Game state

        public bool IsRunning
        {
            get { return LogicMain.IsRunning; }
        }

        public float GameTime
        {
            get { return LogicMain.GameTime; }
        }

        public int GameTurn
        {
            get { return LogicMain.CurrentTurn; }
        }

        /// <summary>
        /// How far the game time is into the current turn, from 0 to 1
        /// </summary>
        public float GameTurnProgress
        {
            // Example: GameTime 12.5, last turn at 10 and a turn duration of 5 give (12.5 - 10) /
            // 5 = 0.5; a game time past the turn's end clamps to 1.
            get { return UnityEngine.Mathf.Clamp01((GameTime - LastGameTurnTime) / TurnDuration); }
        }

        public float LastGameTurnTime
        {
            get { return LogicMain.LastTurnTime; }
        }

        public float TurnDuration
        {
            get { return LogicMain.TurnDuration; }
        }

        public EMissionType MissionType
        {
            get { return LogicMain.MissionType; }
        }
        #endregion

        #region Player

        public EntityId PlayerId
        {
            // The invalid id until UpdateCache has found a player character.
            get { return m_PlayerCharacter != null ? m_PlayerCharacter.Id : EntityId.InvalidId; }
        }

        public string PlayerName
        {
            get { return m_PlayerCharacter != null ? m_PlayerCharacter.Name : string.Empty; }
        }

        /// <summary>
        /// Whether a living enemy is alarmed by the player (in combat with him, it chases him)
        /// </summary>
        public bool IsPlayerBeingChased
        {
            get
            {
                // Without a player nothing counts as chasing, even when enemies are in combat.
                if (m_PlayerCharacter == null)
                {
                    return false;
                }
                foreach (IEntity entity in LogicMain.Entities)
                {
                    EnemyCharacter enemy = entity as EnemyCharacter;
                    // Any living enemy whose awareness state machine is in its Combat state is
                    // enough; the loop stops at the first such enemy.
                    if (enemy != null && !enemy.IsDead && enemy.Awareness != null && enemy.Awareness.CurrentStateType == CharacterAwareness.Combat)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public EMovementSpeed PlayerSpeed
        {
            get { return m_PlayerChosenSpeed; }
        }

        /// <summary>
        /// Returns the same field as PlayerSpeed.
        /// </summary>
        public EMovementSpeed PlayerChosenSpeed
        {
            get { return m_PlayerChosenSpeed; }
        }

        public bool IsPlayerSpeedAllowed(EMovementSpeed _speed)
        {
            // IsDefined rejects values cast from integers outside the enum's members, so
            // SetPlayerSpeed never stores them.
            return m_PlayerCharacter != null && System.Enum.IsDefined(typeof(EMovementSpeed), _speed);
        }

        /// <summary>
        /// The player's alert level: exposed as his alert level is, alerted while any notoriety is left
        /// </summary>
        public EAlertLevel PlayerAlertLevel
        {
            get
            {
                // The Exposed state of the player's alert level state machine takes precedence
                // over any notoriety value.
                if (m_PlayerCharacter != null && m_PlayerCharacter.AlertLevel != null && m_PlayerCharacter.AlertLevel.CurrentStateType == EStateType.CharacterAlertLevel_Exposed)
                {
                    return EAlertLevel.Exposed;
                }
                // Example: a notoriety of 0.2 rounds up to 1, giving Alerted, while 0.0005 rounds
                // to 0, giving Anonymous.
                return RoundNotoriety(PlayerNotorietyValue) > 0 ? EAlertLevel.Alerted : EAlertLevel.Anonymous;
            }
        }

        public int PlayerNotoriety
        {
            get { return RoundNotoriety(PlayerNotorietyValue); }
        }

        private float PlayerNotorietyValue
        {
            // The cast takes the player's alert level to be a PlayerAlertLevel, and an alert level
            // of another type throws; without a player or alert level the value is 0.
            get { return m_PlayerCharacter != null && m_PlayerCharacter.AlertLevel != null ? ((global::Assets.Scripts.Mission.Logic.StateMachines.PlayerAlertLevel)m_PlayerCharacter.AlertLevel).Notoriety : 0f; }
        }

        public int RoundNotoriety(float _notoriety)
        {
            // Rounds up, but the 0.001 offset keeps tiny float excess from adding a point: 2.3
            // gives 3, 2.0005 gives ceiling(1.9995) = 2, and 0 gives 0.
            return (int)Math.Ceiling(_notoriety - 0.001f);
        }

        public EntityId CurrentInteractionObject
        {
            get { return m_CurrentInteractionObject; }
        }

        public EntityId CurrentInteractionNpc
        {
            get { return m_CurrentInteractionNpc; }
        }

        /// <summary>
        /// Whether the dead player may come back to life
        /// </summary>
        public bool CanRevice
        {
            // True only for an existing player whose IsDead is set; Revive checks it first.
            get { return m_PlayerCharacter != null && m_PlayerCharacter.IsDead; }
        }

        public bool Revive()
        {
            if (!CanRevice)
            {
                return false;
            }
            // Read through the stat getter, so a player without that stat is revived with 0
            // health.
            float maxHealth = GetStatValue_float(PlayerId, StatTypes.EStatType.Character_Conflict_ActualMaxHealth);
            if (m_PlayerCharacter.EntityStats != null)
            {
                // Health is written both to the stat and to the character's Health property, and
                // both before the state change below, so the Alive state is entered with health
                // already restored.
                m_PlayerCharacter.EntityStats.Set_float(StatTypes.EStatType.Character_Conflict_Health, maxHealth);
            }
            m_PlayerCharacter.Health = maxHealth;
            // The change to Alive is made only from Dead, so a player whose state machine is
            // elsewhere keeps its state while its health is still refilled.
            if (m_PlayerCharacter.StateMachine != null && m_PlayerCharacter.StateMachine.CurrentStateType == EStateType.Character_Dead)
            {
                m_PlayerCharacter.StateMachine.ChangeState(EStateType.Character_Alive);
            }
            return true;
        }

        public EntityId SelectedEntityId
        {
            get { return m_SelectedEntityId; }
        }
        #endregion

        #region Entities

        private static EntityStats GetEntityStats(EntityId _entityId)
        {
            IEntity entity = LogicMain.GetEntity(_entityId);
            // Null for an unknown id or for an entity without stats; every stat getter below
            // relies on this through HasStatValue.
            return entity != null ? entity.EntityStats : null;
        }

        public EMapIconType GetMapIconType(EntityId _entityId)
        {
            EntityStats stats = GetEntityStats(_entityId);
            if (stats != null && stats.HasStat(StatTypes.EStatType.Entity_MapIconType))
            {
                // A Entity_MapIconType stat on the entity takes precedence over the NPC fallback
                // below.
                return stats.GetReadonlyStatValue_EMapIconType(StatTypes.EStatType.Entity_MapIconType).Value;
            }
            // an NPC without stats keeps the icon its mission node gave it
            NpcCharacter npc = LogicMain.GetEntity(_entityId) as NpcCharacter;
            // An entity that has neither the stat nor the NpcCharacter type gets the enum's
            // default value.
            return npc != null ? npc.MapIconType : default(EMapIconType);
        }

        public global::Database.IReadonlyHumanoidDef GetHumanoidDef(EntityId _entityId)
        {
            IEntity entity = LogicMain.GetEntity(_entityId);
            // Null for an unknown entity and for one whose definition is not a humanoid
            // definition.
            return entity != null ? entity.Definition as global::Database.IReadonlyHumanoidDef : null;
        }

        public global::Assets.Scripts.Database.IReadonlyCharacterAppearance GetCharacterAppearance(EntityId _entityId)
        {
            ICharacterAppearanceCarrier carrier = LogicMain.GetEntity(_entityId) as ICharacterAppearanceCarrier;
            return carrier != null ? carrier.CharacterAppearance : null;
        }

        public int GetThreatLevel(EntityId _entityId)
        {
            // An entity without the threat level stat reports 0, as GetStatValue_int does for any
            // missing stat.
            return GetStatValue_int(_entityId, StatTypes.EStatType.Enemy_ThreatLevel);
        }

        public string GetUnitName(EntityId _entityId)
        {
            IGameEntity entity = LogicMain.GetEntity(_entityId) as IGameEntity;
            // Entities that are not IGameEntity get an empty name rather than null.
            return entity != null ? entity.Name : string.Empty;
        }

        public bool HasStatValue(EntityId _entityId, StatTypes.EStatType _statType)
        {
            EntityStats stats = GetEntityStats(_entityId);
            // False both for an unknown entity and for a known one lacking the stat; the typed
            // getters below call it first so GetEntityStats is not null when they read.
            return stats != null && stats.HasStat(_statType);
        }

        public string GetStatValue_string(EntityId _entityId, StatTypes.EStatType _statType)
        {
            if (!HasStatValue(_entityId, _statType))
            {
                return string.Empty;
            }
            // Whatever type the stat holds is turned to text with its own ToString; a null value
            // gives an empty string.
            object value = GetEntityStats(_entityId).GetReadonlyStatValueBase(_statType).ValueObject;
            return value != null ? value.ToString() : string.Empty;
        }

        public int GetStatValue_int(EntityId _entityId, StatTypes.EStatType _statType)
        {
            // A missing entity or stat reads as 0, as the float getter's 0f, the bool getter's
            // false and the EntityId getter's invalid id do.
            return HasStatValue(_entityId, _statType) ? GetEntityStats(_entityId).GetReadonlyStatValue_int(_statType).Value : 0;
        }

        public float GetStatValue_float(EntityId _entityId, StatTypes.EStatType _statType)
        {
            return HasStatValue(_entityId, _statType) ? GetEntityStats(_entityId).GetReadonlyStatValue_float(_statType).Value : 0f;
        }

        public bool GetStatValue_bool(EntityId _entityId, StatTypes.EStatType _statType)
        {
            return HasStatValue(_entityId, _statType) && GetEntityStats(_entityId).GetReadonlyStatValue_bool(_statType).Value;
        }

        private EntityId GetStatValue_EntityId(EntityId _entityId, StatTypes.EStatType _statType)
        {
            return HasStatValue(_entityId, _statType) ? GetEntityStats(_entityId).GetReadonlyStatValue_EntityId(_statType).Value : EntityId.InvalidId;
        }

        /// <summary>
        /// The entity's health over its maximum health, from 0 to 1
        /// </summary>
        public float GetNormalizedHealth(EntityId _entityId)
        {
            float maxHealth = GetStatValue_float(_entityId, StatTypes.EStatType.Character_Conflict_ActualMaxHealth);
            // Example: health 50 of a maximum 200 gives 0.25; a maximum of 0, or a missing maximum
            // stat, gives 0 instead of dividing.
            return maxHealth > 0f ? UnityEngine.Mathf.Clamp01(GetStatValue_float(_entityId, StatTypes.EStatType.Character_Conflict_Health) / maxHealth) : 0f;
        }

        /// <summary>
        /// The types of the buffs on the entity, as the buff events told them
        /// </summary>
        public EBuffType[] GetBuffs(EntityId _entity)
        {
            System.Collections.Generic.List<EBuffType> buffs;
            // ToArray hands out a copy, so callers cannot alter the stored list; an entity with no
            // buff events gets an empty array.
            return m_Buffs.TryGetValue(_entity, out buffs) ? buffs.ToArray() : new EBuffType[0];
        }
        #endregion

        #region Skills

        public System.Collections.ObjectModel.ReadOnlyCollection<Enum<SkillTypes>> SkillWheel
        {
            // A read-only view over the live list, so later changes to the wheel show through it.
            get { return m_SkillWheel.AsReadOnly(); }
        }

        private Skills PlayerSkills
        {
            get { return m_PlayerCharacter != null ? m_PlayerCharacter.Skills : null; }
        }

        public bool Has(Enum<SkillTypes> _type)
        {
            // A skill counts as owned if it is on the wheel or the player's skills have it; the
            // second check is skipped while there is no player.
            return m_SkillWheel.Contains(_type) || (PlayerSkills != null && PlayerSkills.Has(_type));
        }

        public bool CanBeSelected(Enum<SkillTypes> _type)
        {
            // A skill in its cool-down cannot be selected; while it is active, GetCoolDownStart is
            // the next turn, so it does not count as cooling down.
            return Has(_type) && !GetIsCoolingDown(_type);
        }

        public bool Select(Enum<SkillTypes> _type)
        {
            if (!CanBeSelected(_type))
            {
                return false;
            }
            // Selecting replaces any earlier selection; there is one selected skill at a time.
            m_SelectedSkill = _type;
            return true;
        }

        public Enum<SkillTypes> SelectedSkill
        {
            get { return m_SelectedSkill; }
        }

        public bool CanBeTriggered(Enum<SkillTypes> _type)
        {
            // Adds to CanBeSelected that a player with skills exists, which the private Trigger
            // needs before calling into the player's skills.
            return CanBeSelected(_type) && PlayerSkills != null;
        }

        public bool CanBeTriggered(Enum<SkillTypes> _type, EntityId _entityId)
        {
            // The target need only be a registered entity; its kind is not checked here.
            return CanBeTriggered(_type) && LogicMain.GetEntity(_entityId) != null;
        }

        public bool CanBeTriggeredOnSelectedEntity(Enum<SkillTypes> _type)
        {
            return CanBeTriggered(_type, m_SelectedEntityId);
        }

        public bool Trigger(Enum<SkillTypes> _type)
        {
            // The null payload is cast to pick the ISkillPayload overload rather than the EntityId
            // one.
            return Trigger(_type, (ISkillPayload)null);
        }

        /// <summary>
        /// Selects the skill and has the player use it with the payload.
        /// </summary>
        private bool Trigger(Enum<SkillTypes> _type, ISkillPayload _payload)
        {
            // The short-circuit order matters: Select records the skill even if the trigger then
            // fails, and CanBeTriggered guarantees PlayerSkills is not null before its Trigger is
            // called.
            return Select(_type) && CanBeTriggered(_type) && PlayerSkills.Trigger(_type, _payload);
        }

        public bool Trigger(Enum<SkillTypes> _type, EntityId _entityId)
        {
            if (!CanBeTriggered(_type, _entityId))
            {
                return false;
            }
            // The target becomes the selected entity before the skill fires and stays selected
            // even when the player's skills refuse the trigger.
            m_SelectedEntityId = _entityId;
            return Trigger(_type, new EntityIdSkillPayload(_entityId));
        }

        public bool TriggerOnSelectedEntity(Enum<SkillTypes> _skillType)
        {
            // Uses the entity kept from the last targeted trigger, which is the invalid id once
            // that entity has unregistered.
            return Trigger(_skillType, m_SelectedEntityId);
        }

        public bool CanBeAborted(Enum<SkillTypes> _skillType)
        {
            // A skill can be aborted only inside its activity window, as GetIsActive computes it.
            return GetIsActive(_skillType);
        }

        public bool Abort(Enum<SkillTypes> _skillType)
        {
            if (!CanBeAborted(_skillType))
            {
                return false;
            }
            // Only the selection kept in this interface is cleared, and only when the aborted
            // skill is the selected one; the result is true for any active skill.
            if (_skillType.Equals(m_SelectedSkill))
            {
                m_SelectedSkill = default(Enum<SkillTypes>);
            }
            return true;
        }

        public ESkillState GetState(Enum<SkillTypes> _type)
        {
            // An active skill reports Active even when another skill is selected.
            if (PlayerSkills != null && PlayerSkills.GetState(_type) == ESkillState.Active)
            {
                return ESkillState.Active;
            }
            // The selected skill counts as Selected only while it is still owned; any other case
            // is Idle.
            return _type.Equals(m_SelectedSkill) && Has(_type) ? ESkillState.Selected : ESkillState.Idle;
        }

        public bool GetIsActive(Enum<SkillTypes> _type)
        {
            // Example: an activity from turn 3 to turn 5 is active on turns 3 and 4; a skill in
            // use is active from its start up to the current turn, as its end is always one turn
            // ahead.
            return GameTurn >= GetActivityStart(_type) && GameTurn < GetActivityEnd(_type);
        }

        public int GetActivityStart(Enum<SkillTypes> _type)
        {
            // Without a player the start is 0, which with the end of 0 makes an empty window, so
            // nothing is active.
            return PlayerSkills != null ? PlayerSkills.GetActivityStart(_type) : 0;
        }

        /// <summary>
        /// The end of the skill's activity: the turn after the current one while it is in use.
        /// </summary>
        public int GetActivityEnd(Enum<SkillTypes> _type)
        {
            if (PlayerSkills == null)
            {
                return 0;
            }
            // While in use, the end moves along with each turn, so the window and the cool-down
            // that starts at its end stay open until the skill stops.
            return PlayerSkills.GetState(_type) == ESkillState.Active ? GameTurn + 1 : PlayerSkills.GetActivityEnd(_type);
        }

        public int GetActivityDuration(Enum<SkillTypes> _type)
        {
            // Example: start 3 and end 5 give 2 turns; for a skill in use the value grows by one
            // each turn.
            return GetActivityEnd(_type) - GetActivityStart(_type);
        }

        public bool GetIsCoolingDown(Enum<SkillTypes> _type)
        {
            // Example: activity ending at turn 5 and cool-down ending at 8 give a cool-down on
            // turns 5, 6 and 7; with no skill component both ends fall to 0 and no cool-down
            // applies.
            return GameTurn >= GetCoolDownStart(_type) && GameTurn < GetCoolDownEnd(_type);
        }

        public int GetCoolDownStart(Enum<SkillTypes> _type)
        {
            // The cool-down follows the activity directly, with no gap turns.
            return GetActivityEnd(_type);
        }

        public int GetCoolDownEnd(Enum<SkillTypes> _type)
        {
            ISkillComponent skill = PlayerSkills != null ? PlayerSkills.GetSkill(_type) : null;
            // A skill the player does not have, or no player at all, gives 0.
            return skill != null ? skill.CoolDownEnd : 0;
        }

        public int GetCoolDownDuration(Enum<SkillTypes> _type)
        {
            return GetCoolDownEnd(_type) - GetCoolDownStart(_type);
        }

        public global::Database.GameID GetGameID(Enum<SkillTypes> _type)
        {
            return default(global::Database.GameID);
        }
        #endregion

        #region Entity icons

        /// <summary>
        /// Takes back an icon the UI released, else none: the UI makes its own icons
        /// </summary>
        public UI.LogicInterface.IEntityIcon CreateEntityIcon()
        {
            // Returns null when no released icon is waiting, and the caller then makes a new one;
            // a reused icon comes back hidden, as ReleaseEntityIcon left it.
            return m_ReleasedEntityIcons.Count > 0 ? m_ReleasedEntityIcons.Pop() : null;
        }

        public bool GetDefaultEntityIconVisibility(EntityId _entityId)
        {
            bool visibility;
            // An entity without a stored setting is visible by default.
            return !m_DefaultEntityIconVisibility.TryGetValue(_entityId, out visibility) || visibility;
        }
        #endregion

        public void CharacterInteraction_AcceptOffer(EntityId _npcId)
        {
            // Accepting a new offer replaces any earlier NPC without a check.
            m_CurrentInteractionNpc = _npcId;
        }

        public void CharacterInteraction_RejectOffer(EntityId _npcId)
        {
            // Rejecting an offer from another NPC leaves the currently accepted NPC in place.
            if (m_CurrentInteractionNpc.Equals(_npcId))
            {
                m_CurrentInteractionNpc = EntityId.InvalidId;
            }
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
            if (_icon != null)
            {
                // Hidden before it goes on the stack, so an icon waiting for reuse is not shown.
                _icon.Visible = false;
                m_ReleasedEntityIcons.Push(_icon);
            }
        }

        public void AddEntityIcon(EntityId _entityId, UI.LogicInterface.IEntityIcon _icon)
        {
            System.Collections.Generic.List<UI.LogicInterface.IEntityIcon> icons;
            // The entity's list is created on its first icon.
            if (!m_EntityIcons.TryGetValue(_entityId, out icons))
            {
                icons = new System.Collections.Generic.List<UI.LogicInterface.IEntityIcon>();
                m_EntityIcons.Add(_entityId, icons);
            }
            // Adding the same icon twice keeps one entry and sets its visibility only the first
            // time.
            if (!icons.Contains(_icon))
            {
                icons.Add(_icon);
                // A new icon takes the entity's default visibility, which is visible unless
                // SetDefaultEntityIconVisibility stored otherwise.
                _icon.Visible = GetDefaultEntityIconVisibility(_entityId);
            }
        }

        public void RemoveEntityIcon(EntityId _entityId, UI.LogicInterface.IEntityIcon _icon)
        {
            System.Collections.Generic.List<UI.LogicInterface.IEntityIcon> icons;
            // The entity's entry is dropped once its last icon is removed, so an entity present in
            // the map always has at least one icon; a removal of an unknown icon changes nothing.
            if (m_EntityIcons.TryGetValue(_entityId, out icons) && icons.Remove(_icon) && icons.Count == 0)
            {
                m_EntityIcons.Remove(_entityId);
            }
        }

        public void SetDefaultEntityIconVisibility(EntityId _entityId, bool _visibility)
        {
            // The setting is stored before the icons are updated, so icons added later through
            // AddEntityIcon get the same visibility.
            m_DefaultEntityIconVisibility[_entityId] = _visibility;
            System.Collections.Generic.List<UI.LogicInterface.IEntityIcon> icons;
            if (m_EntityIcons.TryGetValue(_entityId, out icons))
            {
                foreach (UI.LogicInterface.IEntityIcon icon in icons)
                {
                    icon.Visible = _visibility;
                }
            }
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
            // Taken afresh each call, so the cached player follows whatever LogicMain currently
            // reports, including null.
            m_PlayerCharacter = LogicMain.PlayerEntity;

        }
        #endregion

        #region Event Handler

        private void OnCombatCounterEvent(CombatCounterEvent message)
        {
        }

        private void OnBuffEvent(BuffEvent message)
        {
            // Events without a buff are ignored before any list is created for the entity.
            if (message.Buff == null)
            {
                return;
            }
            System.Collections.Generic.List<EBuffType> buffs;
            if (!m_Buffs.TryGetValue(message.Entity, out buffs))
            {
                buffs = new System.Collections.Generic.List<EBuffType>();
                m_Buffs.Add(message.Entity, buffs);
            }
            if (message.Removed)
            {
                // List.Remove drops only the first match, so a buff type added twice and removed
                // once still shows once; removing a type that was never added changes nothing.
                buffs.Remove(message.Buff.Type);
            }
            else
            {
                // Adds are not deduplicated, so each add event is counted separately.
                buffs.Add(message.Buff.Type);
            }
        }

        private void OnSkillEvent(SkillEvent message)
        {
            // the player's skill events reach the UI (its skill buttons) as they happen
            if (m_PlayerCharacter != null && message.EntityId.Equals(m_PlayerCharacter.Id))
            {
                // Sent at once instead of through the queue, so the UI gets skill events in the
                // same frame in which they arrive.
                Messenger.Instance.Broadcast(message);
            }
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

        /// <summary>
        /// Queues an info message for the UI (its on-screen messages): it reaches them with the next frame's events.
        /// </summary>
        public void OnSendInfo(EInfoEventType _infoType, int _textId = -1, bool _waitForConfirmation = false)
        {
            // A text id of -1 is the default when the caller gives none.
            m_EventQueue.Add(new InfoEvent(_infoType, _textId, _waitForConfirmation));
        }

        /// <summary>
        /// Tells the UI (its minimap) of an entity the logic registered, with the next frame's events.
        /// </summary>
        private void OnEntityRegistered(IEntity _entity)
        {
            // Queued rather than broadcast, so the UI receives it when FireEvents runs at the end
            // of the frame update.
            m_EventQueue.Add(new EntityRegisteredEvent(_entity.Id, true));
        }

        private void OnEntityUnregistered(IEntity _entity)
        {
            // The UI is told of the removal with the next queued events, while the per-entity
            // state below is dropped now.
            m_EventQueue.Add(new EntityRegisteredEvent(_entity.Id, false));
            m_Buffs.Remove(_entity.Id);
            m_DefaultEntityIconVisibility.Remove(_entity.Id);
            // The entity's icons leave the map without being hidden or put on the release stack.
            m_EntityIcons.Remove(_entity.Id);
            if (m_SelectedEntityId.Equals(_entity.Id))
            {
                // A selected entity that unregisters is cleared, so later triggers on the selected
                // entity fail the entity check instead of targeting a stale id.
                m_SelectedEntityId = EntityId.InvalidId;
            }
        }

        private void OnPlayerMain(IStateMachine _stateMachine, EStateType _from, EStateType _to)
        {
        }
        #endregion

        #region Own

        /// <summary>
        /// Sends the queued UI events to their listeners
        /// </summary>
        public void FireEvents()
        {
            if (m_EventQueue.Count == 0)
            {
                return;
            }
            // The queue is copied and cleared before broadcasting, so any event that a listener
            // queues during the broadcast survives until the next call instead of being lost to
            // the Clear.
            ILogicUiEvent[] events = m_EventQueue.ToArray();
            m_EventQueue.Clear();
            foreach (ILogicUiEvent logicUiEvent in events)
            {
                Messenger.Instance.Broadcast(logicUiEvent);
            }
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
            // Pairs with the RemoveListener call in OnUnregistered, which must use the same
            // handler for the removal to match.
            Messenger.Instance.AddListener<BuffEvent>(OnBuffEvent);
            // The listener is added with this component as its second argument, the same value
            // given to RemoveListen in OnUnregistered.
            EventManager.Instance().AddListen<SkillEvent>(OnSkillEvent, this);
            // Caching the player here makes player queries work before the first frame update.
            UpdateCache();
            // Without an entity manager no registration events are heard, and only the first-turn
            // pass announces entities.
            if (EntityManager.Instance != null)
            {
                EntityManager.Instance.OnEntityRegistered += OnEntityRegistered;
                EntityManager.Instance.OnEntityUnregistered += OnEntityUnregistered;
            }
            // Makes the next DoFrameUpdate announce every entity already present, including ones
            // registered before this component was activated.
            FirstTurn = true;
        }

        public override void OnUnregistered()
        {
            Messenger.Instance.RemoveListener<BuffEvent>(OnBuffEvent);
            EventManager.Instance().RemoveListen(this);
            if (EntityManager.Instance != null)
            {
                EntityManager.Instance.OnEntityRegistered -= OnEntityRegistered;
                EntityManager.Instance.OnEntityUnregistered -= OnEntityUnregistered;
            }
        }

        #endregion

        #region Update

        public override void DoFrameUpdate(float _deltaTime)
        {
            // The player is refreshed first, so the first-turn pass and any handlers run in this
            // frame see the current player.
            UpdateCache();
            if (FirstTurn)
            {
                FirstTurn = false;
                // Runs before FireEvents, so the registration events it queues go out in this same
                // frame.
                OnFirstTurn();
            }
            FireEvents();
        }
        #endregion

        #region FirstTurnEvent's

        /// <summary>
        /// The entities the mission had before the interface came are told to the UI as registered.
        /// </summary>
        private void OnFirstTurn()
        {
            foreach (IEntity entity in LogicMain.Entities)
            {
                // Each existing entity gets a registered event queued exactly as a newly
                // registered one would.
                OnEntityRegistered(entity);
            }
        }

        private bool FirstTurn
        {
            set { m_firstTurn = value; }
            get { return m_firstTurn; }
        }
        #endregion

        #region Mission flow

        private Assets.Scripts.UI.Network.UINetworkAdaptor.ReloginHandler m_reloginHandler;

        public bool IsPlayerFleeing()
        {
            // Gives the same result as IsPlayerBeingChased.
            return IsPlayerBeingChased;
        }

        public bool HasPlayers()
        {
            // Reads LogicMain directly rather than the cached player, so it can differ from
            // PlayerId until the next frame's cache refresh.
            return LogicMain.PlayerEntity != null;
        }

        /// <summary>
        /// The missions are played alone: the local player hosts the one it plays.
        /// </summary>
        public bool IsLocalPlayerHost()
        {
            // The same value as HasPlayers: true exactly when a player entity exists.
            return HasPlayers();
        }

        public bool HasHost()
        {
            // As IsLocalPlayerHost equals HasPlayers, this is false in every case.
            return HasPlayers() && !IsLocalPlayerHost();
        }

        /// <summary>
        /// No hireling stays with the mission once it is left: the callback runs at once.
        /// </summary>
        public void OnHirelingRemovedCall(AsyncCallback _callback)
        {
            // The callback is called synchronously with a result whose state is null, so the
            // caller's code after this call runs after the callback.
            _callback(new CompletedAsyncResult(null));
        }

        /// <summary>
        /// Sends the end of the mission with the opened mission's token (won if its objectives are fulfilled); a
        /// mission whose end was already sent (its token used) answers at once.
        /// </summary>
        public void EndMission(AsyncCallback _asyncCallback, AsyncCallback _onFinished, object _state, Assets.Scripts.UI.Network.UINetworkAdaptor.DataStoreRequestFunction _request)
        {
            // Both callbacks are called through this one wrapper, so the answer reaches the
            // required callback first and then the optional finish callback; the first must not be
            // null.
            AsyncCallback answered = _ar =>
            {
                _asyncCallback(_ar);
                if (_onFinished != null)
                {
                    _onFinished(_ar);
                }
            };
            Assets.Scripts.UI.State.ProfileManager.ProfileManager profile = Assets.Scripts.UI.State.ProfileManager.ProfileManager.Instance;
            if (profile == null || profile.MissionTicket == null || !profile.MissionTicket.Valid)
            {
                // Without a profile or a valid ticket no request is sent, and both callbacks are
                // answered synchronously with the caller's state.
                answered(new CompletedAsyncResult(_state));
                return;
            }
            MissionPhase phase = MissionManager.Instance.Phase;
            string ticket = profile.MissionTicket.Value;
            // The ticket is cleared before the request is sent, so a second call takes the early
            // path above instead of sending the end twice.
            profile.MissionTicket = null;
            // A missing mission phase counts as objectives not fulfilled; the result object is
            // sent as newly constructed, and the answer reaches the callbacks through the wrapper.
            profile.EndMission(new AcierProtocol.MissionResult(), ticket, phase != null && phase.AreObjectivesFullfilled, answered);
        }

        /// <summary>
        /// Restarts the mission (a quick restart, as the mission manager's retry).
        /// </summary>
        public void RetryMission(AsyncCallback _asyncCallback, AsyncCallback _onFinished, object _state, Assets.Scripts.UI.Network.UINetworkAdaptor.DataStoreRequestFunction _request)
        {
            // The retry is started before the callbacks run, which then get a completed result
            // carrying the caller's state; the first callback must not be null, the second may be.
            MissionManager.Instance.Retry();
            IAsyncResult result = new CompletedAsyncResult(_state);
            _asyncCallback(result);
            if (_onFinished != null)
            {
                _onFinished(result);
            }
        }

        /// <summary>
        /// Leaves the mission for the animus (the hub).
        /// </summary>
        public void GoToAnimus(AsyncCallback _asyncCallback, AsyncCallback _onFinished, object _state, Assets.Scripts.UI.Network.UINetworkAdaptor.DataStoreRequestFunction _request)
        {
            // Leaves through the mission manager first, then answers both callbacks synchronously
            // with the caller's state, as RetryMission does.
            MissionManager.Instance.GoToAnimus();
            IAsyncResult result = new CompletedAsyncResult(_state);
            _asyncCallback(result);
            if (_onFinished != null)
            {
                _onFinished(result);
            }
        }

        public void SetReloginHandler(Assets.Scripts.UI.Network.UINetworkAdaptor.ReloginHandler _handler)
        {
            // Replaces any handler set before; a null handler is stored as given.
            m_reloginHandler = _handler;
        }

        #endregion
    }
}
