using Assets.Scripts.Mission.Motion;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    /// <summary>
    /// An NPC's hold on its behavior tree: the approacher the tree's actions walk it with.
    /// </summary>
    public class NpcAiTreeHolder
    {
        /// <summary>
        /// Keeps the approacher it is given. The private setter means it cannot be replaced
        /// afterwards.
        /// </summary>
        public NpcAiTreeHolder(TargetApproacher _targetApproacher)
        {
            TargetApproacher = _targetApproacher;
        }

        /// <summary> Walks the NPC to the targets its tree chooses. </summary>
        public TargetApproacher TargetApproacher { private set; get; }
    }
}
