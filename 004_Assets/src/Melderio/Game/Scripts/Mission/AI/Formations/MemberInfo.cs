using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Motion;

namespace Assets.Scripts.Mission.AI.Formations
{
    public class MemberInfo
    {
        public EntityId m_id;
        public readonly TargetApproacher m_targetApproacher;
        public bool m_idling = false;

        public void Init(EntityId _id)
        {
            m_id = _id;
            m_idling = false;
        }
    }
}
