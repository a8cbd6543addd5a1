namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public abstract class AutoUpdateableBase : IAutoUpdateable
    {
        public delegate void FinishedHandler(AutoUpdateableBase _autoUpdateable);

        protected abstract bool UpdateFrameInternal(float _gameTimeDelta);

        private bool m_IsRunning = false;
        private bool m_FireAndForget = false;

        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
        }

        public bool FireAndForget
        {
            set
            {
                m_FireAndForget = value;
            }
        }

        public FinishedHandler CurrentFinishedHandler { set; private get; }
    }
}
