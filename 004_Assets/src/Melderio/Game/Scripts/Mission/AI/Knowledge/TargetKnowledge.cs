using Assets.Scripts.Mission.AI.NpcBehavior;

namespace Assets.Scripts.Mission.AI.Knowledge
{
    /// <summary>
    /// Knowledge component: what the NPC knows about its current target.
    /// </summary>
    public class TargetKnowledge : NpcBehaviorComponent
    {
        #region CONSTRUCTION

        /// <summary>
        /// Constructor.
        /// </summary>
        public TargetKnowledge(NpcTreeHolder _npcTreeHolder)
            : base(_npcTreeHolder)
        {
        }

        #endregion // CONSTRUCTION
    }
}
