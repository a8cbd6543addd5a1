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
        }

        protected void AddUnloadable(Future _future)
        {
        }

        public SRawSoundLoadDef Current { get; protected set; }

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
