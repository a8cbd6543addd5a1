/*
 * Loads all raw sounds of a handle at once, and raises each event once every sound has reported.
 */
namespace Assets.Scripts.Audio
{
    using System.Collections.Generic;

    /**
     * Handles @see LoadStrategyBase via bundling
     */
    public partial class LoadStrategyAll : LoadStrategyBase
    {
        private int m_isReadyToPlayCallbackCount;

        private int m_loadedCallbackCount;

        public LoadStrategyAll(List<SRawSoundLoadDef> _list)
            : base(_list)
        {
        }

        public override int LoadedSoundsCount { get { return m_loadedSounds.Count; } }

        public override ELoadStrategy ELoadStrategy { get { return ELoadStrategy.LoadAll; } }

        protected override void OnIsReadyToPlayCallback(params object[] _objects)
        {
            int soundsCount = m_sounds.Count;
            // Counts callbacks: with 3 sounds, the third ready callback raises OnIsReadyToPlay and
            // resets the count. With no sounds, Load requests nothing, so no callback comes.
            if (++m_isReadyToPlayCallbackCount >= soundsCount)
            {
                OnIsReadyToPlay.Invoke();
                m_isReadyToPlayCallbackCount = 0;

                int loadedSoundsCount = m_loadedSounds.Count;
                if (loadedSoundsCount > 0)
                {
                    // After the ready event, any sounds still listed as loaded are released
                    // through Unload, which is UnloadAll.
                    Unload();
                }
            }
        }

        protected override void OnLoadedCallback(object[] _objects)
        {
            int soundsCount = m_sounds.Count;
            if (++m_loadedCallbackCount >= soundsCount)
            {
                OnLoaded.Invoke();
                m_loadedCallbackCount = 0;
            }
        }

        public override void Load()
        {
            // Sounds are listed before the requests go out; a second Load lists each one again.
            m_loadedSounds.AddRange(m_sounds);
            foreach (SRawSoundLoadDef sound in m_sounds)
            {
                AudioResourceManager.Instance().Load(sound, OnIsReadyToPlayCallback, OnLoadedCallback);
            }
        }

        public override void Unload()
        {
            UnloadAll();
        }
    }
}
