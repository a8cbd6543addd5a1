/*
 * Base for updateables ticked by AutoUpdateManager: Start registers and Stop unregisters, each
 * guarded by m_IsRunning, so repeated calls do nothing. Subclasses supply UpdateFrameInternal, and
 * when it returns false the object stops itself and calls its finished handler.
 */
namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public abstract class AutoUpdateableBase : IAutoUpdateable
    {
        public delegate void FinishedHandler(AutoUpdateableBase _autoUpdateable);

        protected abstract bool UpdateFrameInternal(float _gameTimeDelta);

        private bool m_IsRunning = false;
        /// <summary>
        /// When set, the finished handler is cleared after it fires, so it runs at most once.
        /// </summary>
        private bool m_FireAndForget = false;

        public virtual void Start()
        {
            if (m_IsRunning)
            {
                return;
            }
            m_IsRunning = true;
            AutoUpdateManager.RegisterUpdateable(this);
        }

        public virtual void Stop()
        {
            if (!m_IsRunning)
            {
                return;
            }
            m_IsRunning = false;
            AutoUpdateManager.UnregisterUpdateable(this);
        }

        public bool IsRunning
        {
            get
            {
                return m_IsRunning;
            }
        }

        /// <summary>
        /// Runs one frame; returns false once the updateable has finished (it then stops and tells its finished handler).
        /// </summary>
        public bool UpdateFrame(float _gameTimeDelta)
        {
            if (!m_IsRunning)
            {
                return false;
            }
            if (UpdateFrameInternal(_gameTimeDelta))
            {
                return true;
            }
            // Stopping before the handler runs lets the handler call Start again to restart; the
            // handler is read into a local first, so clearing the property does not lose this
            // call.
            Stop();
            FinishedHandler finishedHandler = CurrentFinishedHandler;
            if (m_FireAndForget)
            {
                CurrentFinishedHandler = null;
            }
            if (finishedHandler != null)
            {
                finishedHandler(this);
            }
            return false;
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
