using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class MultipleTargetsSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>, IMultipleTargetsCarrier
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        readonly ITargetEffect m_Effect;
        BBList<EntityId> m_targetEntityId;

        public override void Reset()
        {
            m_targetEntityId = null;
            base.Reset();
        }

        public BBList<EntityId> TargetEntityIds
        {
            get { return m_targetEntityId; }
            private set { m_targetEntityId = value; }
        }
    }
}
