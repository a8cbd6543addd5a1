/*
 * Base for skill triggers on game entities. It holds a layer mask and one NavMeshPath that is
 * static, so all triggers with the same generic types share it.
 */
using Assets.Scripts.Engine;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Triggers
{
    public abstract class EntityInRangeSkillTriggerBase<T, TPayload> : CategorySkillTriggerBase<T, TPayload> where T : ISkillsCarrier, IGameEntity where TPayload : ISkillPayload
    {
        private static readonly NavMeshPath s_Path = new NavMeshPath();

        private readonly int m_LayerMask;
    }
}
