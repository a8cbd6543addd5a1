using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.AI.System;
using Assets.Scripts.Mission.Motion;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// The NPC's side of the AI: its behavior tree mode and category, and the approacher that walks it to its targets.
    /// </summary>
    public abstract partial class NpcCharacter
    {
        /// <summary>
        /// Made with the NPC and never replaced, so references handed out stay the same.
        /// </summary>
        private readonly TargetApproacher m_targetApproacher = new TargetApproacher();
        private readonly NavMeshPath m_dummyPath = new NavMeshPath();
        private readonly SimpleGameTimer m_chaseTimer = new SimpleGameTimer();
        private readonly NpcSoundController m_soundController = new NpcSoundController();
        /// <summary>
        /// Made lazily on first read, see AiTreeHolder and RuntimeData.
        /// </summary>
        private NpcAiTreeHolder m_aiTreeHolder;
        private NpcRuntimeData m_runtimeData;

        /// <summary> Walks the NPC to the targets its behavior tree chooses. </summary>
        public TargetApproacher TargetApproacher
        {
            get { return m_targetApproacher; }
        }

        /// <summary> A path the behavior actions compute into when they only need to test reachability. </summary>
        public NavMeshPath DummyPath
        {
            get { return m_dummyPath; }
        }

        /// <summary> Whether the NPC is driven by its behavior tree. </summary>
        public bool IsInBehaviorTreeMode { set; get; }

        /// <summary> The AI category the NPC is updated in; only normal NPCs run their tree. </summary>
        public AiSystem.AiCategory AiCategory { set; get; }

        /// <summary> Runs while the NPC chases its target. </summary>
        public SimpleGameTimer ChaseTimer
        {
            get { return m_chaseTimer; }
        }

        /// <summary> The NPC's hold on its behavior tree. </summary>
        public NpcAiTreeHolder AiTreeHolder
        {
            get
            {
                if (m_aiTreeHolder == null)
                {
                    // Made on first read and shares the NPC's own target approacher.
                    m_aiTreeHolder = new NpcAiTreeHolder(m_targetApproacher);
                }
                return m_aiTreeHolder;
            }
        }

        /// <summary> The sounds the NPC's behavior plays. </summary>
        public NpcSoundController SoundController
        {
            get { return m_soundController; }
        }

        /// <summary> The runtime data of the NPC's behavior tree. </summary>
        public NpcRuntimeData RuntimeData
        {
            get
            {
                if (m_runtimeData == null)
                {
                    // Init runs once with this NPC, on first read; later reads return the same
                    // instance.
                    m_runtimeData = new NpcRuntimeData();
                    m_runtimeData.Init(this);
                }
                return m_runtimeData;
            }
        }

        /// <summary>
        /// Stops the chase timer: the NPC is not chasing anymore.
        /// </summary>
        public void StopChaseTimer()
        {
            m_chaseTimer.Reset();
        }
    }
}
