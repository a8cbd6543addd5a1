namespace Assets.Scripts.Mission.Logic.Interfaces
{
    /// <summary>
    /// The mission's notoriety calculator
    /// </summary>
    public class NotorietyCalculator : INotorietyCalculator
    {
        private float m_Notoriety;

        public void Initialize()
        {
            m_Notoriety = 0f;
        }
    }
}
