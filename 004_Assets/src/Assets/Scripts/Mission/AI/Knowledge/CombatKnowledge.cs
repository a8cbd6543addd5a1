using Assets.Scripts.Mission.AI.NpcBehavior;

namespace Assets.Scripts.Mission.AI.Knowledge
{
    /// <summary>
    /// Knowledge component: what the NPC knows about the fight it is in.
    /// </summary>
    public class CombatKnowledge : NpcBehaviorComponent
    {
        #region CONSTRUCTION

        /// <summary>
        /// Constructor.
        /// </summary>
        public CombatKnowledge(NpcTreeHolder _npcTreeHolder)
            : base(_npcTreeHolder)
        {
        }

        #endregion // CONSTRUCTION
    }
}
