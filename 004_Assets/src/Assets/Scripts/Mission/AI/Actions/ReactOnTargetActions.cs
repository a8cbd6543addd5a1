/*
 * Wraps target-facing NPC interactions as a behavior component built from an NpcTreeHolder, with
 * tuning constants and a RuntimeData class holding push, approach, dismiss-cooldown and
 * after-stare timers.
 */
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Actions
{
    /// <summary>
    /// All actions where npc faces the target and has an interaction with him
    /// </summary>
    public class ReactOnTargetActions : NpcBehaviorComponent
    {
        public ReactOnTargetActions(NpcTreeHolder _npcTreeHolder)
            : base(_npcTreeHolder)
        {
        }

        private const float ApproachMinTime = 1f;
        private const float DelayToApproachFactor = 0.5f;
        private const float DismissCooldown = 40f;
        private const int EnterCloseTurnMaxDelta = 2;

        /// <summary>
        /// State built from an NpcRuntimeData; its timers are readonly, so only a constructor can
        /// assign them.
        /// </summary>
        public class RuntimeData : BaseRuntimeData
        {
            public RuntimeData(NpcRuntimeData _npcRuntimeData)
                : base(_npcRuntimeData)
            {
            }

            public readonly SimpleGameTimer m_pushDelayTimer;

            public readonly SimpleGameTimer m_pushApproachTimer;
            public readonly SimpleGameTimer m_dismissCooldownTimer;
            public readonly SimpleGameTimer m_waitAfterStareTimer;
        }
    }
}
