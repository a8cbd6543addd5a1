using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib;
using SharedBaseLib.Core;
using System.Collections.ObjectModel;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class Skills : FrameUpdateableComponent
    {
        #region CanTrigerSkill predicates
        /// <summary>
        /// Whether a skill can be triggered: its rule's mandatory triggers match the carrier and all its triggers are active.
        /// </summary>
        private class CanTriggerSkillPredicate
        {
            /// <summary>
            /// Category flags are checked first, so a rule that does not match the carrier is
            /// rejected before any trigger is evaluated.
            /// </summary>
            public bool CanTrigger(IRule _rule, IRulesCarrier _entity)
            {
                if (!_rule.GetAreCategoryFlagsMatching(_entity))
                {
                    return false;
                }
                // The stats handle is taken once and shared by every trigger check; a rule without
                // a stat collection passes null.
                Stats.IBuffedStatsCollectionHandle stats = _rule.StatValueCollection != null ? _rule.StatValueCollection.GetHandle() : null;
                // An ignored trigger counts as active whatever the carrier's state.
                return _rule.IsFulfilled(_entity, (_trigger, _carrier) => IsIgnored(_trigger.Type) || _trigger.IsActive(_carrier, stats));
            }

            protected virtual bool IsIgnored(ETriggerType _type)
            {
                return false;
            }
        }
        
        private class CanTriggerSkillWithIgnoredTriggersPredicate : CanTriggerSkillPredicate
        {
            private readonly ETriggerType[] m_IgnoredTriggerTypes;

            public CanTriggerSkillWithIgnoredTriggersPredicate(ETriggerType[] _ignoredTriggerTypes)
            {
                m_IgnoredTriggerTypes = _ignoredTriggerTypes;
            }

            protected override bool IsIgnored(ETriggerType _type)
            {
                // Linear search; the lists passed hold one or two types.
                return System.Array.IndexOf(m_IgnoredTriggerTypes, _type) >= 0;
            }
        }
        #endregion

        #region instance properties

        private readonly BBList<SkillInfo> m_SkillInfos;
        private readonly BBList<SkillInfo> m_ApproachSkillInfos;
        private bool m_AvailableApproachSkillDirty;

        /// <summary>
        /// All skill infos indexed by type, convenience array for faster data access 
        /// </summary>
        private readonly SkillInfo[] m_SkillInfosByType;
        /// <summary>
        /// The ranks of the characters for all skills indexed by type
        /// </summary>
        private readonly Enum<SkillTypes>[] m_CurrentSkillRankMap;

        private ApproachSkillDefinition m_AvailableApproachSkill;
        private ISkillPayload m_CurrentApproachSkillPayload;

        /// <summary>
        /// The currently selected skill
        /// </summary>
        private Enum<SkillTypes> m_SelectedType;


        private readonly BBList<Enum<SkillTypes>> m_SkillSlots;
        private readonly ReadOnlyCollection<Enum<SkillTypes>> m_SkillSlotsAccess;

        private readonly BBList<Enum<SkillTypes>> m_SkillWheel;
        private readonly ReadOnlyCollection<Enum<SkillTypes>> m_SkillWheelAccess;

        private readonly BBList<Enum<SkillTypes>> m_SkillSlotsHireling;
        private readonly ReadOnlyCollection<Enum<SkillTypes>> m_SkillSlotsHirelingAccess;
        private readonly BBList<Enum<SkillTypes>> m_SkillSlotsHirelingPassive;
        private readonly ReadOnlyCollection<Enum<SkillTypes>> m_SkillSlotsHirelingPassiveAccess;

        #endregion


        /// <summary>
        /// The skills of the entity (none until they are given to it).
        /// </summary>
        public Skills(IEntity _entity)
            : base(_entity)
        {
            m_SkillInfos = new BBList<SkillInfo>();
            m_ApproachSkillInfos = new BBList<SkillInfo>();
            m_SkillSlots = new BBList<Enum<SkillTypes>>();
            m_SkillSlotsAccess = new ReadOnlyCollection<Enum<SkillTypes>>(m_SkillSlots);
            m_SkillWheel = new BBList<Enum<SkillTypes>>();
            m_SkillWheelAccess = new ReadOnlyCollection<Enum<SkillTypes>>(m_SkillWheel);
            m_SkillSlotsHireling = new BBList<Enum<SkillTypes>>();
            m_SkillSlotsHirelingAccess = new ReadOnlyCollection<Enum<SkillTypes>>(m_SkillSlotsHireling);
            m_SkillSlotsHirelingPassive = new BBList<Enum<SkillTypes>>();
            m_SkillSlotsHirelingPassiveAccess = new ReadOnlyCollection<Enum<SkillTypes>>(m_SkillSlotsHirelingPassive);
        }

        #region Declarations
        public delegate void SkillEventHandler(SolraDor.Messenger.SkillEvent _event);
        #endregion

        #region Events

        /// <summary>
        /// Stateless predicates, so one instance of each is shared by every Skills component.
        /// </summary>
        private static readonly CanTriggerSkillPredicate s_CanTriggerSkillPredicate = new CanTriggerSkillPredicate();
        /// <summary>
        /// Approach skills are checked without their distance-to-target trigger; the fixed-profile
        /// variant also ignores the approach profile.
        /// </summary>
        private static readonly CanTriggerSkillPredicate s_CanTriggerApproachSkillPredicate = new CanTriggerSkillWithIgnoredTriggersPredicate(new[] { ETriggerType.DistanceToApproachTarget });
        private static readonly CanTriggerSkillPredicate s_CanTriggerApproachSkillFixedProfilePredicate = new CanTriggerSkillWithIgnoredTriggersPredicate(new[] { ETriggerType.DistanceToApproachTarget, ETriggerType.ApproachProfile });

        /// <summary>
        /// The accessors forward to a private event, so only this class can raise it.
        /// </summary>
        public event SkillEventHandler OnSkillEvent
        {
            add
            {
                m_OnSkillEvent += value;
            }
            remove
            {
                m_OnSkillEvent -= value;
            }
        }

        private event SkillEventHandler m_OnSkillEvent;
        #endregion

        #region Methods
        public void MakeAvailableApprochSkillDirty()
        {
        }

        public void Respawn()
        {
            // Removed skills stay removed; every other skill has its effects aborted and is idle
            // again.
            foreach (SkillInfo info in m_SkillInfos)
            {
                info.Respawn();
            }
        }

        /// <summary>
        /// The character carries the skills its definition's rules come from (those of its avatar for the player).
        /// </summary>
        public override void OnRegistered()
        {
            base.OnRegistered();
            // Only characters with a definition get skills here; other entities start with none.
            Definitions.CharacterData.ICharacterDefinition definition = Entity is Entities.Character && ((Entities.Character)Entity).CharacterDefinition != null ? ((Entities.Character)Entity).CharacterDefinition.Definition : null;
            if (definition == null || definition.ComplementedRuleDefinitions == null)
            {
                return;
            }
            foreach (RulesCollection.RuleParamPair pair in definition.ComplementedRuleDefinitions)
            {
                // Rules with no skill type are skipped; a type named by several rules is added
                // once, as AddSkill keeps a known type.
                if (!pair.IsNull && pair.RuleDefinition != null && !pair.RuleDefinition.SkillType.Equals(Enum<SkillTypes>.Invalid))
                {
                    AddSkill(pair.RuleDefinition.SkillType);
                }
            }
        }

        public override void OnUnregistered()
        {
            // Abort stops only active skills; idle and removed ones are left as they are.
            foreach (SkillInfo info in m_SkillInfos)
            {
                info.Abort();
            }
        }

        /// <summary>
        /// The character carries the skill (its skill wheel holds it); a skill it carries already stays as it is.
        /// </summary>
        public void AddSkill(Enum<SkillTypes> _type)
        {
            SkillInfo existing = FindSkillInfo(_type);
            if (existing != null)
            {
                // A removed skill is revived by Reset (idle, definition reloaded, rank bonus
                // cleared) rather than added twice, so there is one info per type.
                if (existing.CurrentState == ESkillState.Removed)
                {
                    existing.Reset();
                }
                return;
            }
            m_SkillInfos.Add(new SkillInfo(_type, this));
            // The wheel keeps the order in which types were first added.
            m_SkillWheel.Add(_type);
        }

        /// <summary>
        /// Whether the character carries the skill.
        /// </summary>
        public bool Has(Enum<SkillTypes> _type)
        {
            SkillInfo info = FindSkillInfo(_type);
            // Removed skills keep their info, so finding one is not enough.
            return info != null && info.CurrentState != ESkillState.Removed;
        }

        /// <summary>
        /// The skills the character carries, in the order it was given them.
        /// </summary>
        public ReadOnlyCollection<Enum<SkillTypes>> SkillWheel
        {
            get { return m_SkillWheelAccess; }
        }

        /// <summary>
        /// The state of the skill (Removed for one the character does not carry).
        /// </summary>
        public ESkillState GetState(Enum<SkillTypes> _type)
        {
            SkillInfo info = FindSkillInfo(_type);
            // Removed doubles as the state of a skill never added.
            return info != null ? info.CurrentState : ESkillState.Removed;
        }

        /// <summary>
        /// The turn at which the skill's last use started and the turn at which it ended.
        /// </summary>
        public int GetActivityStart(Enum<SkillTypes> _type)
        {
            SkillInfo info = FindSkillInfo(_type);
            // 0 for a skill never added; StartTime is set each time the skill is applied and
            // ActivityEnd each time its activity ends.
            return info != null ? info.StartTime : 0;
        }

        public int GetActivityEnd(Enum<SkillTypes> _type)
        {
            SkillInfo info = FindSkillInfo(_type);
            return info != null ? info.ActivityEnd : 0;
        }

        /// <summary>
        /// Whether the skill can be used now with the payload: the character carries it, it is idle, it has a rule
        /// (its definition is enabled) and the rule's triggers let it.
        /// </summary>
        public bool CanTrigger(Enum<SkillTypes> _type, ISkillPayload _payload)
        {
            SkillInfo info = FindSkillInfo(_type);
            // A check on an idle, usable skill also stores the payload on it, even when the
            // triggers then refuse.
            return info != null && info.CanTrigger(_payload, s_CanTriggerSkillPredicate);
        }

        /// <summary>
        /// Uses the skill: its rule applies its effects (an enforceable rule is enforced on the payload), which last
        /// until they end; false, with nothing applied, when the skill cannot be used now.
        /// </summary>
        public bool Trigger(Enum<SkillTypes> _type, ISkillPayload _payload)
        {
            SkillInfo info = FindSkillInfo(_type);
            if (info == null || !info.CanTrigger(_payload, s_CanTriggerSkillPredicate))
            {
                return false;
            }
            // Triggered goes out before Apply, so listeners see it before ActivityStart.
            InvokeSkillEvent(new SolraDor.Messenger.SkillEvent(Entity != null ? Entity.Id : EntityId.InvalidId, ESkillEventType.Triggered, _type));
            info.Apply(_payload);
            return true;
        }

        /// <summary>
        /// Linear search over all infos, removed ones included.
        /// </summary>
        private SkillInfo FindSkillInfo(Enum<SkillTypes> _type)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
                    return info;
                }
            }
            return null;
        }

        public void AddRankBuff(Enum<SkillTypes> _type, int _value)
        {
        }

        public void RemoveRankBuff(Enum<SkillTypes> _type, int _value)
        {
        }

        /// <summary>
        /// The effects of the skills in use run; a skill whose effects are all over is idle again.
        /// </summary>
        public override void DoFrameUpdate(float _deltaTime)
        {
            // A copy is iterated, so skills added or removed while the updates raise their events
            // do not break the loop.
            foreach (SkillInfo info in m_SkillInfos.ToArray())
            {
                info.FrameUpdate();
            }
        }
        #endregion

        /// <summary>
        /// The slot of a skill: of the skill selected now for SkillTypes.CURRENT_SELECTED_SKILL, else of the named skill.
        /// Its SkillComponent is null when the player has no such skill.
        /// </summary>
        public SkillSlotObject GetSkillSlotObject(string _slot)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                // CURRENT_SELECTED_SKILL matches the selected type; any other name matches a
                // type's string form.
                bool inSlot = _slot == SkillTypes.CURRENT_SELECTED_SKILL ? info.Type.Equals(m_SelectedType) : info.Type.ToString() == _slot;
                if (inSlot)
                {
                    return new SkillSlotObject(info);
                }
            }
            // Never null: with no match, the slot holds a null skill.
            return new SkillSlotObject(null);
        }

        /// <summary>
        /// The skill of the type the player carries, or null.
        /// </summary>
        public ISkillComponent GetSkill(Enum<SkillTypes> _type)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
                    // Returned even for a removed skill.
                    return info;
                }
            }
            return null;
        }

        public ISkillPayload GetSkillPayload(Enum<SkillTypes> _type)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
                    // The payload last stored on the skill by CanTrigger, Apply or the setter;
                    // null before any.
                    return info.Payload;
                }
            }
            return null;
        }

        /// <summary>
        /// Aborts the running skill of the given type.
        /// </summary>
        public void AbortSkill(Enum<SkillTypes> _type)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
                    info.Abort();
                }
            }
        }

        /// <summary>
        /// Removes the skill of the given type from the character.
        /// </summary>
        public void RemoveSkill(Enum<SkillTypes> _type)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
                    // Every info of the type is removed, running or not, and raises its Remove
                    // event.
                    info.Remove();
                }
            }
        }

        /// <summary>
        /// The rank of the skill: its definition's rank with the rank bonus it has; 0 for a skill the character has not.
        /// </summary>
        public int GetSkillRank(Enum<SkillTypes> _type)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
                    return info.Rank;
                }
            }
            return 0;
        }

        /// <summary>
        /// Brings the skill to the rank through its rank bonus.
        /// </summary>
        public void SetSkillRank(Enum<SkillTypes> _type, uint _rank)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
                    // The bonus is the gap to the definition's rank: definition rank 2 and wanted
                    // rank 5 give bonus 3; wanted rank 1 gives -1. A rank above int.MaxValue wraps
                    // negative in an unchecked cast.
                    info.RankBonus = (int)_rank - (info.Definition != null ? info.Definition.Rank : 0);
                }
            }
        }

        /// <summary>
        /// The skill's rule was applied: its activity starts.
        /// </summary>
        internal void SetRuleApplied(Enum<SkillTypes> _type)
        {
            InvokeSkillEvent(new SolraDor.Messenger.SkillEvent(Entity != null ? Entity.Id : EntityId.InvalidId, ESkillEventType.ActivityStart, _type));
        }

        /// <summary>
        /// Tells the skill's listeners and the game's (the event manager's).
        /// </summary>
        private void InvokeSkillEvent(SolraDor.Messenger.SkillEvent _event)
        {
            // The component's own listeners hear the event first, then it is posted to the event
            // manager.
            if (m_OnSkillEvent != null)
            {
                m_OnSkillEvent(_event);
            }
            SolraDor.Messenger.EventManager.Instance().Post(_event);
        }

        private class SkillInfo : ISkillComponent
        {
            #region Instance variables and properties

            private readonly Skills m_Skills;

            /// <summary>
            /// If changing this property remember to call <see cref="Reset"/>
            /// </summary>
            private Enum<SkillTypes> m_Type;
            /// <summary>
            /// If changing this property remember to call <see cref="Reset"/>
            /// </summary>
            private ISkillDefinition m_Definition;
            /// <summary>
            /// If changing this state remember to call <see cref="Reset"/>
            /// </summary>
            private ESkillState m_State;

            private int m_StartTime;
            private int m_ActivityEnd;
            private int m_CoolDownEnd;

            private int m_RankBonus;

            private ISkillPayload m_SkillPayload;

            /// <summary>
            /// The skill's rule (made from its definition's rule definition) and the instances of the effects it applied.
            /// </summary>
            private IRule m_Rule;
            private readonly BBList<IEffectInstance> m_EffectInstances = new BBList<IEffectInstance>();
            #endregion

            public SkillInfo(Enum<SkillTypes> _type, Skills _skills)
            {
                m_Skills = _skills;
                m_Type = _type;
                // Reset loads the definition for the type and makes the new skill idle.
                Reset();
            }

            #region Properties

            public Enum<SkillTypes> Type
            {
                get { return m_Type; }
                private set { }
            }

            public ISkillDefinition Definition
            {
                get { return m_Definition; }
                private set { }
            }

            public ESkillState State
            {
                set { m_State = value; }
            }

            public ESkillState CurrentState
            {
                get { return m_State; }
            }

            public int StartTime
            {
                get { return m_StartTime; }
                private set { }
            }

            public int ActivityEnd
            {
                get { return m_ActivityEnd; }
                private set { }
            }

            public int CoolDownEnd
            {
                get { return m_CoolDownEnd; }
                private set { }
            }

            public int RankBonus
            {
                set { m_RankBonus = value; }
            }

            /// <summary>
            /// The skill's rank: its definition's rank with the rank bonus.
            /// </summary>
            public int Rank
            {
                // Definition rank 2 with bonus 3 gives 5; with no definition the rank is the bonus
                // alone.
                get { return (m_Definition != null ? m_Definition.Rank : 0) + m_RankBonus; }
            }

            /// <summary>
            /// The definition of the skill.
            /// </summary>
            public ISkillDefinition GetSkillDefinition()
            {
                return Definition;
            }

            /// <summary>
            /// Whether the data of the skill's activation is all used (no payload is left to it).
            /// </summary>
            public bool InCooldown
            {
                // Never in cooldown while active; otherwise while the current turn is before
                // CoolDownEnd: with CoolDownEnd 10, turn 9 is in cooldown and turn 10 is not.
                get { return m_CoolDownEnd > LogicMain.CurrentTurn && CurrentState != ESkillState.Active; }
            }

            public bool AllActivationDataConsumed
            {
                get { return m_SkillPayload == null; }
            }

            public ISkillPayload Payload
            {
                get { return m_SkillPayload; }
                set { m_SkillPayload = value; }
            }
            #endregion

            #region Methods
            public void Respawn()
            {
                // A removed skill is left as it is; Reset is what revives it.
                if (m_State != ESkillState.Removed)
                {
                    AbortEffects();
                    m_State = ESkillState.Idle;
                }
            }

            /// <summary>
            /// Stops the skill in use: its effects are aborted and it is idle.
            /// </summary>
            public void Abort()
            {
                // Only an active skill ends, and End raises ActivityEnd; idle and removed skills
                // are not touched.
                if (m_State == ESkillState.Active)
                {
                    AbortEffects();
                    End();
                }
            }

            public void Remove()
            {
                // Effects are aborted whatever the state; the info stays in the list, so AddSkill
                // can revive it.
                AbortEffects();
                m_State = ESkillState.Removed;
                m_Skills.InvokeSkillEvent(new SolraDor.Messenger.SkillEvent(EntityId, ESkillEventType.Remove, m_Type));
            }

            /// <summary>
            /// Whether the idle skill can be used with the payload: it has a rule, which can be triggered.
            /// </summary>
            public bool CanTrigger(ISkillPayload _payload, CanTriggerSkillPredicate _predicate)
            {
                IRulesCarrier entity = m_Skills.Entity as IRulesCarrier;
                // Rule comes last, so it is built through reflection only for an idle, enabled
                // skill of a rules carrier.
                if (m_State != ESkillState.Idle || entity == null || m_Definition == null || !m_Definition.Enabled || Rule == null)
                {
                    return false;
                }
                // The payload is stored before the predicate runs, so it stays even when the skill
                // cannot be triggered.
                m_SkillPayload = _payload;
                return _predicate.CanTrigger(Rule, entity);
            }

            /// <summary>
            /// The skill's rule applies its effects on the carrier with the payload; the skill is active while they last.
            /// </summary>
            public void Apply(ISkillPayload _payload)
            {
                // A plain cast: Trigger reaches Apply only after CanTrigger has checked the entity
                // is a rules carrier.
                IRulesCarrier entity = (IRulesCarrier)m_Skills.Entity;
                m_SkillPayload = _payload;
                // Active before the rule runs, so the skill is not idle and cannot be triggered
                // again while its effects are applied.
                m_State = ESkillState.Active;
                m_StartTime = LogicMain.CurrentTurn;

                IEnforceableRule enforceableRule = Rule as IEnforceableRule;
                if (enforceableRule != null)
                {
                    // The payload is enforced before the rule applies, so the effects are
                    // collected with it in place.
                    enforceableRule.Enforce(entity, _payload);
                }
                BBList<IEffect> effects = new BBList<IEffect>();
                Rule.Apply(entity, effects);
                EffectsWrapper effectsWrapper = new EffectsWrapper(effects);
                effectsWrapper.Entity = entity;
                // The new instances join m_EffectInstances, which FrameUpdate runs each frame.
                effectsWrapper.ApplyEffects(m_EffectInstances);
                // ActivityStart is raised only once the effects are applied.
                m_Skills.SetRuleApplied(m_Type);
            }

            /// <summary>
            /// Runs the effects of the skill in use; when none is left running the skill's activity ends.
            /// </summary>
            public void FrameUpdate()
            {
                if (m_State != ESkillState.Active)
                {
                    return;
                }
                // Walked backwards so RemoveAt does not skip the next instance.
                for (int i = m_EffectInstances.Count - 1; i >= 0; --i)
                {
                    IEffectInstance instance = m_EffectInstances[i];
                    if (!instance.Update())
                    {
                        m_EffectInstances.RemoveAt(i);
                        // An instance that demands it aborts all the others at once; the count is
                        // then 0 and the skill ends this frame.
                        if (instance.DemandAbortAll)
                        {
                            AbortEffects();
                            break;
                        }
                    }
                }
                // Also ends, on its first update, a skill whose rule applied no effects.
                if (m_EffectInstances.Count == 0)
                {
                    End();
                }
            }

            /// <summary>
            /// This is called whenever state or type changes.
            /// It simply removes all running skill effects and resets the rank.
            /// This is not called when rank bonus changes.
            /// </summary>
            public void Reset()
            {
                // Effects are aborted first, so none outlives a change of type or state.
                AbortEffects();
                m_State = ESkillState.Idle;
                m_Definition = Definitions.SkillData.Instance.GetDefinition(m_Type);
                // Cleared so the next access builds the rule from the reloaded definition.
                m_Rule = null;
                m_RankBonus = 0;
            }

            private void AbortEffects()
            {
                // A copy is walked, so aborting may change the list; it is cleared afterwards in
                // any case.
                foreach (IEffectInstance instance in m_EffectInstances.ToArray())
                {
                    instance.Abort();
                }
                m_EffectInstances.Clear();
            }

            private void End()
            {
                m_State = ESkillState.Idle;
                // The turn the activity ended, read back through GetActivityEnd.
                m_ActivityEnd = LogicMain.CurrentTurn;
                m_Skills.InvokeSkillEvent(new SolraDor.Messenger.SkillEvent(EntityId, ESkillEventType.ActivityEnd, m_Type));
            }

            private EntityId EntityId
            {
                get { return m_Skills.Entity != null ? m_Skills.Entity.Id : EntityId.InvalidId; }
            }

            /// <summary>
            /// The skill's rule, made from its definition's rule definition (its class, with the definition and no parameters).
            /// </summary>
            private IRule Rule
            {
                get
                {
                    // Built once and cached; when no constructor matches, it stays null and is
                    // looked up again on each access.
                    if (m_Rule == null && m_Definition != null && m_Definition.RuleDefinition != null && m_Definition.RuleDefinition.ClassType != null)
                    {
                        // Takes an instance constructor, public or not, of (IRuleDefinition,
                        // IEnumerable<float>); it gets the rule definition and an empty parameter
                        // list.
                        System.Reflection.ConstructorInfo constructor = m_Definition.RuleDefinition.ClassType.GetConstructor(
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                            null, new System.Type[] { typeof(Definitions.RuleData.IRuleDefinition), typeof(System.Collections.Generic.IEnumerable<float>) }, null);
                        if (constructor != null)
                        {
                            m_Rule = (IRule)constructor.Invoke(new object[] { m_Definition.RuleDefinition, new float[0] });
                        }
                    }
                    return m_Rule;
                }
            }

            #endregion

        }
    }
}
