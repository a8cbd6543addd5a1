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
        private class CanTriggerSkillPredicate
        {
        }
        
        private class CanTriggerSkillWithIgnoredTriggersPredicate : CanTriggerSkillPredicate
        {
            private readonly ETriggerType[] m_IgnoredTriggerTypes;

            public CanTriggerSkillWithIgnoredTriggersPredicate(ETriggerType[] _ignoredTriggerTypes)
            {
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


        #region Declarations
        public delegate void SkillEventHandler(SolraDor.Messenger.SkillEvent _event);
        #endregion

        #region Events

        private static readonly CanTriggerSkillPredicate s_CanTriggerSkillPredicate = new CanTriggerSkillPredicate();
        private static readonly CanTriggerSkillPredicate s_CanTriggerApproachSkillPredicate = new CanTriggerSkillWithIgnoredTriggersPredicate(new[] { ETriggerType.DistanceToApproachTarget });
        private static readonly CanTriggerSkillPredicate s_CanTriggerApproachSkillFixedProfilePredicate = new CanTriggerSkillWithIgnoredTriggersPredicate(new[] { ETriggerType.DistanceToApproachTarget, ETriggerType.ApproachProfile });

        public event SkillEventHandler OnSkillEvent
        {
            add
            {
            }
            remove
            {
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
        }

        public override void OnRegistered()
        {
        }

        public override void OnUnregistered()
        {
        }

        public void AddRankBuff(Enum<SkillTypes> _type, int _value)
        {
        }

        public void RemoveRankBuff(Enum<SkillTypes> _type, int _value)
        {
        }

        public override void DoFrameUpdate(float _deltaTime)
        {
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
                bool inSlot = _slot == SkillTypes.CURRENT_SELECTED_SKILL ? info.Type.Equals(m_SelectedType) : info.Type.ToString() == _slot;
                if (inSlot)
                {
                    return new SkillSlotObject(info);
                }
            }
            return new SkillSlotObject(null);
        }

        public ISkillPayload GetSkillPayload(Enum<SkillTypes> _type)
        {
            foreach (SkillInfo info in m_SkillInfos)
            {
                if (info.Type.Equals(_type))
                {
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
                    info.RankBonus = (int)_rank - (info.Definition != null ? info.Definition.Rank : 0);
                }
            }
        }

        internal void SetRuleApplied(Enum<SkillTypes> _type)
        {
        }

        private void InvokeSkillEvent(SolraDor.Messenger.SkillEvent _event)
        {
        }

        public class SkillInfo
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
            #endregion

            public SkillInfo(Enum<SkillTypes> _type, Skills _skills)
            {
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
                set { }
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
            }

            public void Abort()
            {
            }

            public void Remove()
            {
            }

            public void FrameUpdate()
            {
            }

            /// <summary>
            /// This is called whenever state or type changes.
            /// It simply removes all running skill effects and resets the rank.
            /// This is not called when rank bonus changes.
            /// </summary>
            public void Reset()
            {
            }

            private void AbortEffects()
            {
            }

            #endregion

        }
    }
}
