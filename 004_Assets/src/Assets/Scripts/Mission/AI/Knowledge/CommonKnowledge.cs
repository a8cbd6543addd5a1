using Assets.Scripts.Mission.AI.NpcBehavior;

namespace Assets.Scripts.Mission.AI.Knowledge
{
    /// <summary>
    /// Knowledge component: what every NPC knows about its surroundings.
    /// </summary>
    public class CommonKnowledge : NpcBehaviorComponent
    {
        #region CONSTRUCTION

        /// <summary>
        /// Constructor.
        /// </summary>
        public CommonKnowledge(NpcTreeHolder _npcTreeHolder)
            : base(_npcTreeHolder)
        {
        }

        #endregion // CONSTRUCTION

        /// <summary>
        /// Whether the NPC is alarmed: it chases the player (its chase timer runs).
        /// </summary>
        public bool Alarmed()
        {
            // Relies on Prepare having run; until then NpcRuntimeData is null and this throws a
            // NullReferenceException.
            return NpcRuntimeData.NpcCharacter.ChaseTimer.IsRunning;
        }
    }
}
