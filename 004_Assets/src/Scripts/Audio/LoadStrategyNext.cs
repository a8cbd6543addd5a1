using System.Collections.Generic;
using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class LoadStrategyNext : LoadStrategyBase
    {
        private abstract class CallbackData
        {
            protected readonly LoadStrategyNext m_strategy;

            public SRawSoundLoadDef RawSoundLoadDef { get; private set; }

            public AudioClip AudioClip { get; private set; }

            public bool IsDone { get; private set; }

            public abstract void DisconnectEvent();

            protected CallbackData(LoadStrategyNext _strategy, SRawSoundLoadDef _loadDef)
            {
                this.RawSoundLoadDef = _loadDef;
                this.m_strategy = _strategy;
            }
        }

        private class IsReadyToPlayCallbackData : CallbackData
        {
            public override void DisconnectEvent()
            {
            }

            public void OnIsReadyToPlayCallback(object[] _objects)
            {
            }
        }

        private class LoadDoneCallbackData : CallbackData
        {
            public override void DisconnectEvent()
            {
            }

            public void OnLoadedCallback(object[] _objects)
            {
            }
        }

        private readonly IAudioPlayBehaviourFuture m_audioPlayBehaviourFuture;
        private readonly List<CallbackData> m_readyToPlayQueue;
        private readonly List<CallbackData> m_loadedQueue;

        public void HandleOnReadyToPlayQueue()
        {
        }

        public void HandleLoadedQueue()
        {
        }

        public override void Load()
        {
        }

        public override void Unload()
        {
        }
    }
}
