using Assets.Scripts.Mission.AI.System;
using Assets.Scripts.Mission.Motion;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// The NPC's side of the AI: its behavior tree mode and category, and the approacher that walks it to its targets.
    /// </summary>
    public abstract partial class NpcCharacter
    {
        private readonly TargetApproacher m_targetApproacher = new TargetApproacher();
        private readonly NavMeshPath m_dummyPath = new NavMeshPath();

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
    }
}
