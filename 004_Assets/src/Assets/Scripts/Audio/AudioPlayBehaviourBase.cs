/*
 * Base for play behaviours that choose which configured sound plays next. Subclasses provide
 * PushFuture, which makes one Future. The Future property keeps these in a queue and makes the
 * first one only when it is read. Take hands out the head of the queue and removes it, so the next
 * read of Future calls PushFuture again. Subclasses choose from the config list passed to the
 * constructor.
 */
using System.Collections.Generic;
using Database;

namespace Assets.Scripts.Audio
{
    public abstract class AudioPlayBehaviourBase : IAudioPlayBehaviourFuture, IAudioPlayBehaviour
    {
        protected int m_index;

        protected SRawSoundLoadDef RawSoundLoadDef;

        protected readonly List<Future> m_unloadables;

        protected List<Future> m_futures;

        protected List<AudioControllerDef.SoundProperty> m_rawSoundPropertiesConfig;

        public abstract EPlayBehaviour EPlayBehaviour { get; }

        protected abstract Future PushFuture();

        public AudioPlayBehaviourBase(List<AudioControllerDef.SoundProperty> _list)
        {
            // A null list becomes an empty one, so subclasses can read its Count without a null
            // check.
            m_rawSoundPropertiesConfig = _list ?? new List<AudioControllerDef.SoundProperty>();
            m_futures = new List<Future>();
            m_unloadables = new List<Future>();
        }

        protected void AddUnloadable(Future _future)
        {
        }

        public SRawSoundLoadDef Current { get; protected set; }

        /// <summary> The next sound to play, chosen ahead of time. </summary>
        public IConstFuture Future
        {
            get
            {
                if (m_futures.Count == 0)
                {
                    m_futures.Add(PushFuture());
                }
                return m_futures[0];
            }
        }

        /// <summary> Takes the next sound to play. </summary>
        public IConstFuture Take
        {
            get
            {
                IConstFuture future = Future;
                // Reading Future first guarantees at least one entry, so this RemoveAt cannot
                // fail. Example: with an empty queue, Future pushes one new Future, and this line
                // removes it again, leaving the queue empty.
                m_futures.RemoveAt(0);
                return future;
            }
        }

        public IConstFuture GiveBack
        {
            set
            {
            }
        }

        public virtual void Unload(SRawSoundLoadDef _def)
        {
        }
    }
}
