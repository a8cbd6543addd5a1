/*
 * Load strategy reported as LoadNext, built on the sound load definitions passed to its base and
 * on a play behaviour future that exposes the upcoming Future. Load-done and ready-to-play events
 * are represented by CallbackData objects, one subclass per event, each tying this strategy to one
 * sound definition. There are two CallbackData lists, one per event, and each is paired with its
 * own Handle method.
 */
using System.Collections.Generic;
using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class LoadStrategyNext : LoadStrategyBase
    {
        private abstract class CallbackData
        {
            /// <summary>
            /// Nested types may use their outer class's private members, so through this reference
            /// a callback can reach the strategy's private queues and fields.
            /// </summary>
            protected readonly LoadStrategyNext m_strategy;

            /// <summary>
            /// Private setters on this base mean only CallbackData's own code can set these three
            /// properties; its subclasses cannot.
            /// </summary>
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
            public IsReadyToPlayCallbackData(LoadStrategyNext _strategy, SRawSoundLoadDef _loadDef)
                : base(_strategy, _loadDef)
            {
            }

            public override void DisconnectEvent()
            {
            }

            public void OnIsReadyToPlayCallback(object[] _objects)
            {
            }
        }

        private class LoadDoneCallbackData : CallbackData
        {
            public LoadDoneCallbackData(LoadStrategyNext _strategy, SRawSoundLoadDef _loadDef)
                : base(_strategy, _loadDef)
            {
            }

            public override void DisconnectEvent()
            {
            }

            public void OnLoadedCallback(object[] _objects)
            {
            }
        }

        /// <summary>
        /// The source of the next sound's index and definition, as produced by a play behaviour's
        /// PushFuture.
        /// </summary>
        private readonly IAudioPlayBehaviourFuture m_audioPlayBehaviourFuture;

        public LoadStrategyNext(List<SRawSoundLoadDef> _list, IAudioPlayBehaviourFuture _audioPlayBehaviourFuture)
            : base(_list)
        {
            m_audioPlayBehaviourFuture = _audioPlayBehaviourFuture;
        }

        public override int LoadedSoundsCount { get { return m_loadedSounds.Count; } }

        public override ELoadStrategy ELoadStrategy { get { return ELoadStrategy.LoadNext; } }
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
