namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The damage a character has taken.
    /// </summary>
    public class Damageable
    {
        public uint m_damageTaken;

        public void ProcessHit(uint _damage)
        {
            m_damageTaken += _damage;
        }
    }
}
