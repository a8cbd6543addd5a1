/*
 * Skill effect that adds a one-off hotspot to the crowd singleton, built from the effect's fixed
 * settings. It always returns null, so no instance is kept to update or abort.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    using AcierProtocol;
    using Assets.Scripts.Animation;
    using Assets.Scripts.Mission.Logic.Components;
    using Assets.Scripts.Mission.Logic.Stats;
    using Assets.Scripts.Mission.Utilities;

    public class AddCrowdHotspotSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        /// <summary>
        /// Copied into the hotspot's DynamicWeight field.
        /// </summary>
        private readonly float m_DynmamicWeight;
        private readonly float m_Duration;
        private readonly float m_Radius;
        private readonly bool m_Flee;
        private readonly float m_TriggerRadius;
        private readonly float m_TriggerDuration;
        private readonly ReactionType m_TriggerReactionType;

        /// <summary>
        /// Adds a crowd hotspot with the effect's weight, radius, duration and trigger to the crowd.
        /// </summary>
        protected override IEffectInstance Apply(T _entity, IBuffedStatsCollectionHandle _stats)
        {
            Assets.Scripts.Crowd.Crowd crowd = Assets.Scripts.Crowd.Crowd.Instance;
            // With no crowd instance, the effect does nothing.
            if (crowd == null)
            {
                return null;
            }
            Assets.Scripts.Crowd.Crowd.CrowdHotspot hotspot = new Assets.Scripts.Crowd.Crowd.CrowdHotspot();
            hotspot.DynamicWeight = m_DynmamicWeight;
            hotspot.Radius = m_Radius;
            // EndTime is an absolute game time. Applied at Time.time 12.0 with a duration of 5.0,
            // the hotspot ends at 17.0.
            hotspot.EndTime = UnityEngine.Time.time + m_Duration;
            hotspot.Flee = m_Flee;
            hotspot.TriggerRadius = m_TriggerRadius;
            hotspot.TriggerDuration = m_TriggerDuration;
            hotspot.TriggerReactionType = m_TriggerReactionType;
            // The hotspot is fully filled in before it is handed to the crowd.
            crowd.AddHotspot(hotspot);
            // Returns null on success too; the hotspot carries its own EndTime.
            return null;
        }
    }
}
