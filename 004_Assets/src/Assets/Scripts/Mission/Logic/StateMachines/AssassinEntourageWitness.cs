namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// A member of an entourage an NPC saw being attacked by the assassin, and what became of it.
    /// </summary>
    public class AssassinEntourageWitness
    {
        public enum EntourageLifeState
        {
            CONSCIOUS,
            INCONSCIOUS,
            DEAD
        }

        public EntourageLifeState LifeState { get; set; }
    }
}
