namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The logic's seeded 32-bit pseudo-random generator (xorshift), the same sequence for the same seed
    /// </summary>
    public class Random32
    {
        private uint m_State;

        public Random32(int _seed)
        {
            m_State = _seed == 0 ? 0x9E3779B9u : (uint)_seed;
        }

        public uint Next()
        {
            m_State ^= m_State << 13;
            m_State ^= m_State >> 17;
            m_State ^= m_State << 5;
            return m_State;
        }
    }
}
