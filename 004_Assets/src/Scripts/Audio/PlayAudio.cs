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

        public float StartDelay
        {
            set
            {
            }
        }

        public float StopDelay
        {
            set
            {
            }
        }

        public bool Loop
        {
            set
            {
            }
        }

        public void ReloadAudioHandle(GameID? _audioController = null)
        {
        }

        private void Awake()
        {
        }

        private void OnEnable()
        {
        }

        private void OnDisable()
        {
        }

        private void Update()
        {
        }

        private void Play()
        {
        }

        private void Load()
        {
        }

        private void Unload()
        {
        }

        private void OnLoaded(params object[] _objects)
        {
        }

        private void OnDestroy()
        {
        }
    }
}
