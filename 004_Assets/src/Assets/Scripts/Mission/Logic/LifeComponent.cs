namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The life of a character: the states it goes through from conscious to dead
    /// </summary>
    public class LifeComponent
    {
        public enum EState
        {
            CONSCIOUS,
            INCONSCIOUS,
            KO,
            DEAD
        }
    }
}
