/*
 * Strategies for what happens when a sound is stopped or finishes. Each strategy reports its kind
 * through EStoppedFinishedStrategy and acts in OnStoppedFinished. The UnloadAll kind asks its load
 * strategy to unload everything, the UnloadCurrent kind calls the load strategy's Unload, and the
 * None and NoStop kinds leave loading alone. The base also carries the handle, two delegates for
 * callers to set, and StopsPlayback, which only the NoStop kind turns off.
 */
using SharedBaseLib.Serialization;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public abstract class StoppedFinishedStrategyBase : IStoppedFinishedStrategy
    {
        public abstract EStoppedFinishedStrategy EStoppedFinishedStrategy { get; }

        /// <summary>
        /// None of the overrides here read _soundLoadDef; they act on the whole load strategy.
        /// </summary>
        public abstract void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef);

        public SimpleDelegate OnFinished { get; set; }

        public SimpleDelegate OnScheduledPlay { get; set; }

        public IAudioLoadHandle Handle { get; set; }

        /// <summary> True when a stop of the handle stops its playback (else the sound plays on and reports its end). </summary>
        public virtual bool StopsPlayback
        {
            get { return true; }
        }
    }

    public class StoppedFinishedStrategyAll : StoppedFinishedStrategyBase
    {
        public override EStoppedFinishedStrategy EStoppedFinishedStrategy { get { return EStoppedFinishedStrategy.UnloadAll; } }

        private readonly ILoadStrategyUnloadAll m_loadStrategy;

        /// <summary>
        /// The load strategy must offer UnloadAll, so this constructor takes ILoadStrategyUnloadAll
        /// rather than ILoadStrategy.
        /// </summary>
        public StoppedFinishedStrategyAll(ILoadStrategyUnloadAll _loadStrategy)
        {
            m_loadStrategy = _loadStrategy;
        }

        public override void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef)
        {
            // A null load strategy is allowed and turns this into a no-op.
            if (m_loadStrategy != null)
            {
                m_loadStrategy.UnloadAll();
            }
        }
    }

    public class StoppedFinishedStrategyCurrent : StoppedFinishedStrategyBase
    {
        public override EStoppedFinishedStrategy EStoppedFinishedStrategy { get { return EStoppedFinishedStrategy.UnloadCurrent; } }

        private readonly ILoadStrategy m_loadStrategy;

        public StoppedFinishedStrategyCurrent(ILoadStrategy _loadStrategy)
        {
            m_loadStrategy = _loadStrategy;
        }

        public override void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef)
        {
            // Tolerates a null load strategy in the same way as the UnloadAll kind, but calls only
            // the load strategy's Unload.
            if (m_loadStrategy != null)
            {
                m_loadStrategy.Unload();
            }
        }
    }

    public class StoppedFinishedStrategyNone : StoppedFinishedStrategyBase
    {
        public override EStoppedFinishedStrategy EStoppedFinishedStrategy { get { return EStoppedFinishedStrategy.UnloadNone; } }

        public StoppedFinishedStrategyNone()
        {
        }

        public override void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef)
        {
        }
    }

    /// <summary> A stop lets the sound play to its end, which is then reported; nothing is unloaded. </summary>
    public class StoppedFinishedStrategyNoStop : StoppedFinishedStrategyBase
    {
        public override EStoppedFinishedStrategy EStoppedFinishedStrategy { get { return EStoppedFinishedStrategy.NoStopPlayAndReportFinished; } }

        /// <summary>
        /// This is the only override that returns false; every other kind here keeps the base's
        /// true.
        /// </summary>
        public override bool StopsPlayback
        {
            get { return false; }
        }

        public override void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef)
        {
        }
    }
}
