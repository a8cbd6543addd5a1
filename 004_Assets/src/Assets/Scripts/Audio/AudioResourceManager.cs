/*
 * Keeps reference-counted records of loaded raw sounds, keyed by the GameID inside
 * SRawSoundLoadDef, plus a queue of unloads that HandleScheduledUnloads works through later. Init
 * builds a new instance with empty tables each time it is called, and Instance() returns null
 * until then, so callers test Initialized first.
 */
namespace Assets.Scripts.Audio
{
    using System.Collections.Generic;
    using global::Database;
    using SharedBaseLib.Core;
    using UnityEngine;

    public struct SRawSoundLoadDef
    {
        /// <summary>
        /// Wraps GameDB.InvalidID; RemovePlaying puts it on a PlayingInfo whose playback has ended.
        /// </summary>
        public static readonly SRawSoundLoadDef Invalid = new SRawSoundLoadDef(new GameID(GameDB.InvalidID));

        /// <summary>
        /// The id that keys m_loadedInfos.
        /// </summary>
        internal readonly GameID m_id;

        public SRawSoundLoadDef(GameID _id)
        {
            m_id = _id;
        }
    }

    public class AudioResourceManager
    {
        private bool m_isDisabled;
        private BBDictionary<GameID, LoadedInfo> m_loadedInfos;
        private List<SRawSoundLoadDef> m_scheduledRawSoundsToUnload;
        private GameDB.SubDB m_soundDefSubDB;
        private static AudioResourceManager m_instance;

        public SimpleDelegate OnIsReadyToPlay;

        public SimpleDelegate OnLoaded;

        public SimpleDelegate OnLoadError;

        private AudioResourceManager()
        {
        }

        public static bool Initialized
        {
            get { return m_instance != null; }
        }

        public static void Init()
        {
            // Each call replaces any earlier instance together with its loaded records and queue.
            m_instance = new AudioResourceManager();
            m_instance.m_loadedInfos = new BBDictionary<GameID, LoadedInfo>();
            m_instance.m_scheduledRawSoundsToUnload = new List<SRawSoundLoadDef>();
        }

        public static AudioResourceManager Instance()
        {
            return m_instance;
        }

        public void Load(SRawSoundLoadDef _soundLoadDef, SimpleDelegate.Callback _onIsReadyToPlay, SimpleDelegate.Callback _onLoaded)
        {
        }

        public bool Disabled
        {
            set
            {
                m_isDisabled = value;
            }
        }

        public void Unload(SRawSoundLoadDef _soundLoadDef)
        {
            // Decrements the count, then drops the record once the count reaches 0 or less: a
            // record with a count of 2 needs two Unload calls before it goes.
            m_loadedInfos[_soundLoadDef.m_id].DecreaseReferenceCount();
            if (m_loadedInfos[_soundLoadDef.m_id].ReferenceCount <= 0)
            {
                m_loadedInfos.Remove(_soundLoadDef.m_id);
            }
        }

        public void HandleScheduledUnloads()
        {
            // Every queued entry is unloaded in queue order and the queue is then emptied; a sound
            // queued twice is unloaded twice.
            if (m_scheduledRawSoundsToUnload.Count > 0)
            {
                foreach (SRawSoundLoadDef soundLoadDef in m_scheduledRawSoundsToUnload)
                {
                    Unload(soundLoadDef);
                }
                m_scheduledRawSoundsToUnload.Clear();
            }
        }

        public void ScheduleUnloadInMainThread(SRawSoundLoadDef _soundLoadDef)
        {
            // Only queues the sound; nothing is released until HandleScheduledUnloads runs.
            m_scheduledRawSoundsToUnload.Add(_soundLoadDef);
        }

        public void DebugDrawLoadedResources()
        {
            foreach (KeyValuePair<GameID, LoadedInfo> kvp in m_loadedInfos)
            {
                Debug.Log(kvp.Key + ": " + kvp.Value.ReferenceCount);
            }
        }

        private void HandleLoadError(LoadedInfo _info, SRawSoundLoadDef _loadDef, string _errorMsg)
        {
            _info.IsLoading = false; // note: remove from target (for thread safety, local copy used)
            m_loadedInfos.Remove(_loadDef.m_id); // note: remove from here
            OnLoadError.Invoke(_info.IsStream ? null : _info.Clip, _errorMsg); // note: handle errors
        }

        private class LoadedInfo
        {
            public readonly GameID Id;
            public AudioClip Clip;
            public bool IsStream;
            public bool IsLoading;
            /// <summary>
            /// Starts at 0; the ReferenceCount setter can overwrite it directly.
            /// </summary>
            private int m_referenceCount;

            internal LoadedInfo(GameID _id)
            {
                Id = _id;
            }

            public void IncreaseReferenceCount()
            {
                m_referenceCount++;
            }

            public void DecreaseReferenceCount()
            {
                m_referenceCount--;
            }

            public int ReferenceCount
            {
                get
                {
                    return m_referenceCount;
                }
                set
                {
                    m_referenceCount = value;
                }
            }
        }
    }
}
