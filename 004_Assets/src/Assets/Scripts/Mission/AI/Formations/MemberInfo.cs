using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Motion;

namespace Assets.Scripts.Mission.AI.Formations
{
    public class MemberInfo
    {
        public EntityId m_id;
        /// <summary>
        /// The approacher is created once per entry and kept while different entities occupy it.
        /// </summary>
        public readonly TargetApproacher m_targetApproacher;
        public bool m_idling = false;

        /// <summary>
        /// Constructor: every member walks to its slot with its own approacher.
        /// </summary>
        public MemberInfo()
        {
            m_targetApproacher = new TargetApproacher();
        }

        /// <summary>
        /// A new occupant always starts out not idling.
        /// </summary>
        public void Init(EntityId _id)
        {
            m_id = _id;
            m_idling = false;
        }
    }
}
