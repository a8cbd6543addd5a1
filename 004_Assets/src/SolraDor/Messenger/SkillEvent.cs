using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using SolraDor.Utils;

namespace SolraDor.Messenger
{
    /// <summary>
    /// Define an event representing the use of a skill.
    /// </summary>
    public class SkillEvent : Message, Assets.Scripts.Mission.Logic.StateMachines.IPayload
    {
        private EntityId m_entityId;
        public EntityId EntityId
        {
            get { return m_entityId; }
            private set { m_entityId = value; }
        }

        private ESkillEventType m_subType;
        public ESkillEventType SubType
        {
            get { return m_subType; }
            private set { m_subType = value; }
        }

        private Enum<SkillTypes> m_skillType;
        public Enum<SkillTypes> SkillType
        {
            get { return m_skillType; }
            private set { m_skillType = value; }
        }

        /// <summary> Who controls the character that used the skill. </summary>
        public Staff.ControlType StaffType { get; private set; }

        /// <summary>
        /// Nothing in this class sets this, ESkillCommand, Location or StaffType, so each keeps its
        /// enum default.
        /// </summary>
        public ESkillAssassinTechnique AssassinTechnique { get; private set; }

        public ESkillLocation Location { get; private set; }

        public ESkillCommand ESkillCommand { get; private set; }

        /// <summary> The kind of skill event (an alias of <see cref="SubType"/>). </summary>
        public ESkillEventType EventType
        {
            get { return SubType; }
        }

        /// <summary> What the event is about: the skill used. </summary>
        public string Description
        {
            // The text is just the skill type's ToString, so two events of the same skill give the
            // same description.
            get { return SkillType.ToString(); }
        }

        /// <summary> How a hacking skill went. </summary>
        public HackSkillEventParameters HackSkillEventParameters { get; private set; } = new HackSkillEventParameters();

        /// <summary> A skill event carries no state to reset. </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// An event of the mission player's skill of that name: its activity starts (or ends).
        /// </summary>
        public SkillEvent(string _skillType, bool _activityStarts)
            : this(Assets.Scripts.Mission.MissionManager.MissionPlayerEntity, _activityStarts ? ESkillEventType.ActivityStart : ESkillEventType.ActivityEnd, new Enum<SkillTypes>(_skillType))
        {
        }

        /// <summary>
        /// Both constructors end here. The skill-name constructor reads the mission player's entity
        /// when the event is built, and maps true to ActivityStart and false to ActivityEnd.
        /// </summary>
        public SkillEvent(EntityId _entityId, ESkillEventType _subType, Enum<SkillTypes> _skillType)
        {
            EntityId = _entityId;
            SubType = _subType;
            SkillType = _skillType;
        }
    }
}
