/*
 * Abstract base types of the load strategies that AudioHandle uses. ILoadStrategyEvent gives each
 * strategy OnIsReadyToPlay and OnLoaded events whose argument type is AudioClip, and ILoadStrategy
 * adds load and unload members. ILoadStrategyUnloadAll adds UnloadAll, and LoadStrategyBase holds
 * the raw sound list and forwards callbacks to those events.
 */
namespace Assets.Scripts.Audio
{
    using System;
    using System.Collections.Generic;
    using global::Database;
    using SharedBaseLib.Core;
    using UnityEngine;

    /** @see LoadStrategyOnDemand @since 2014-05-15 */
    public abstract class ILoadStrategyEvent
    {
        private static readonly Type[] s_delegateTypes = { typeof(AudioClip) };

        /// <summary>
        /// One event object per strategy instance, created with the field.
        /// </summary>
        public readonly SimpleDelegate OnIsReadyToPlay = new SimpleDelegate(s_delegateTypes);

        public readonly SimpleDelegate OnLoaded = new SimpleDelegate(s_delegateTypes);
    }

    public abstract class ILoadStrategy : ILoadStrategyEvent
    {
        public abstract void Load();

        public abstract void Unload();

        public abstract int LoadedSoundsCount { get; }

        public abstract ELoadStrategy ELoadStrategy { get; }
    }

    public abstract class ILoadStrategyUnloadAll : ILoadStrategy
    {
        public abstract void UnloadAll();
    }

    /** @see LoadStrategyAll @since 2014-05-15
     * Used as a wrapper for initialization with multiple sounds specified.
     * Derived classes are the concrete implementation used for different playback types.
     * */
    public abstract class LoadStrategyBase : ILoadStrategyUnloadAll
    {
        /// <summary>
        /// Sounds that a Load has requested; Load in a subclass appends to this list.
        /// </summary>
        protected List<SRawSoundLoadDef> m_loadedSounds = new List<SRawSoundLoadDef>();
        /// <summary>
        /// The list given to the constructor, kept as is; CreateHandle builds a new one per handle.
        /// </summary>
        protected readonly List<SRawSoundLoadDef> m_sounds;

        protected LoadStrategyBase(List<SRawSoundLoadDef> _list)
        {
            m_sounds = _list;
        }

        private void ScheduleUnloadAll()
        {
            foreach (SRawSoundLoadDef sound in m_sounds)
            {
                AudioResourceManager.Instance().ScheduleUnloadInMainThread(sound);
            }
        }

        protected virtual void OnIsReadyToPlayCallback(params object[] _objects)
        {
            OnIsReadyToPlay.Invoke(_objects);
        }

        protected virtual void OnLoadedCallback(params object[] _objects)
        {
            OnLoaded.Invoke(_objects);
        }

        public override void UnloadAll()
        {
            // Every sound in m_sounds is released, loaded or not. List.Remove drops one
            // occurrence, so a sound listed twice by two Load calls keeps one entry after one
            // UnloadAll.
            foreach (SRawSoundLoadDef sound in m_sounds)
            {
                m_loadedSounds.Remove(sound);
                AudioResourceManager.Instance().Unload(sound);
            }
        }
    }
}
