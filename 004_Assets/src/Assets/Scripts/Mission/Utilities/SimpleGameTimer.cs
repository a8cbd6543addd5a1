
namespace Assets.Scripts.Mission.Utilities
{
    public class SimpleGameTimer
    {
        private float m_EndTime;
        private bool m_IsStarted;

        public void Start(float _duration)
        {
           
        }

        public void Reset()
        {
           
        }
    }
}
