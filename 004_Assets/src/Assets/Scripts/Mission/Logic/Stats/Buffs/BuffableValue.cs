namespace Assets.Scripts.Mission.Logic.Stats.Buffs
{
    /// <summary>
    /// A stat value that buffs change: its value with the buffs, which setting replaces.
    /// </summary>
    public class BuffableValue<T> where T : struct
    {
        private readonly IStatValueBase m_StatValue;

        public BuffableValue(IStatValueBase _statValue)
        {
            m_StatValue = _statValue;
        }

        public T GetBuffedValue()
        {
            return (T)m_StatValue.ValueObject;
        }

        public void SetValue(T _value)
        {
            m_StatValue.ValueObject = _value;
        }
    }
}
