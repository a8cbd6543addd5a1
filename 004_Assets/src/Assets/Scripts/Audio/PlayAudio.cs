/*
 * MonoBehaviour that plays an audio controller through a handle obtained from AudioManager. Awake
 * takes the handle. OnEnable starts loading and arms a start countdown. Update plays the sound
 * once that countdown runs out and may then count down to a stop. OnDisable and OnDestroy stop and
 * unload the sound. The m_isLoading and m_isLoaded flags, set by Load, Unload and the OnLoaded
 * callback, keep a load or unload from being started twice.
 */
using System;
using Database;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Assets.Scripts.Audio
{
    public class PlayAudio : MonoBehaviour
    {
        private IAudioHandle m_handle;

        private bool m_isLoaded;

        private bool m_isLoading;

        private bool m_wasPlayCalled;

        private float m_startDelayTick;

        private float m_stopDelayTick;

        [SerializeField] private AudioControllerAsset m_audioAsset;

        [SerializeField] private float m_startDelay;

        [SerializeField] private float m_stopDelay;

        [SerializeField] private bool m_loop;

        /// <summary>
        /// Copied into the countdown only in OnEnable, so a change takes effect the next time the
        /// component is enabled.
        /// </summary>
        public float StartDelay
        {
            set
            {
                m_startDelay = value;
            }
        }

        /// <summary>
        /// Read when the sound starts; a value of zero or less means no timed stop.
        /// </summary>
        public float StopDelay
        {
            set
            {
                m_stopDelay = value;
            }
        }

        public bool Loop
        {
            set
            {
                m_loop = value;
            }
        }

        /// <summary> Takes a handle on this audio controller (by default the asset's), dropping the one held. </summary>
        public void ReloadAudioHandle(GameID? _audioController = null)
        {
            // The old handle is stopped and unloaded before it is replaced; the new handle is not
            // loaded here, only by Load in the next OnEnable.
            if (m_handle != null)
            {
                m_handle.Stop();
                Unload();
            }
            // The argument takes precedence over the asset. With neither, the id is GameID.Invalid
            // and no handle is made, which the other methods check for before using the handle.
            GameID id = _audioController ?? (m_audioAsset != null ? m_audioAsset.GameId : GameID.Invalid);
            m_handle = id != GameID.Invalid ? AudioManager.Instance.CreateHandle(id) : null;
        }

        private void Awake()
        {
            ReloadAudioHandle();
        }

        private void OnEnable()
        {
            Load();
            m_wasPlayCalled = true;
            m_startDelayTick = m_startDelay;
            // -1 means no stop is pending, so Update does not count down a stop until Play has
            // run.
            m_stopDelayTick = -1.0f;
        }

        private void OnDisable()
        {
            m_wasPlayCalled = false;
            if (m_handle != null)
            {
                m_handle.Stop();
            }
            Unload();
        }

        // note: the sound starts after its start delay, and stops after its stop delay when one is set
        private void Update()
        {
            if (m_wasPlayCalled)
            {
                // Example: start delay 0.5 and stop delay 2 play the sound on the first frame at
                // least 0.5 seconds after enabling, then stop it about 2 seconds later.
                m_startDelayTick -= Time.deltaTime;
                if (m_startDelayTick <= 0.0f)
                {
                    m_wasPlayCalled = false;
                    Play();
                    m_stopDelayTick = m_stopDelay > 0.0f ? m_stopDelay : -1.0f;
                }
            }
            else if (m_stopDelayTick > 0.0f)
            {
                m_stopDelayTick -= Time.deltaTime;
                // Once the tick reaches zero or below it stays there, so Stop is called only once
                // per play.
                if (m_stopDelayTick <= 0.0f && m_handle != null)
                {
                    m_handle.Stop();
                }
            }
        }

        private void Play()
        {
            if (m_handle != null)
            {
                // GetComponent returns null when this object has no AudioSource, and that null is
                // passed on unchanged.
                m_handle.Play(m_loop, GetComponent<AudioSource>());
            }
        }

        private void Load()
        {
            if (m_handle == null || m_isLoaded || m_isLoading)
            {
                return;
            }
            m_isLoading = true;
            // The callback is added before Load so that a load completing during the call is still
            // seen.
            m_handle.LoadStrategyEvent.OnLoaded.Add(OnLoaded);
            m_handle.Load();
        }

        private void Unload()
        {
            if (m_handle == null || (!m_isLoaded && !m_isLoading))
            {
                return;
            }
            // Removing the callback first keeps a load that finishes after this point from setting
            // m_isLoaded again.
            m_handle.LoadStrategyEvent.OnLoaded.Remove(OnLoaded);
            m_handle.Unload();
            m_isLoaded = false;
            m_isLoading = false;
        }

        /// <summary>
        /// The callback's arguments are not read; only the flag change matters.
        /// </summary>
        private void OnLoaded(params object[] _objects)
        {
            m_isLoading = false;
            m_isLoaded = true;
        }

        private void OnDestroy()
        {
            if (m_handle != null)
            {
                m_handle.Stop();
                Unload();
                m_handle = null;
            }
        }
    }
}
