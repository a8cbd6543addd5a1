using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    /// <summary>
    /// This effect will startle the player to flee
    /// </summary>
    internal class FleeEffect : SkillEffectBase<PlayerCharacter, ISkillPayload>
    {
        private class FleeEffectInstance : EffectInstanceBase
        {
            private const float EffectMinTime = 0.5f;
            private readonly SimpleGameTimer m_minTimer;
      
            public override void Abort()
            {
            }
        }
    }
}
