using SharedBaseLib.Serialization;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public abstract class StoppedFinishedStrategyBase : IStoppedFinishedStrategy
    {
        public abstract EStoppedFinishedStrategy EStoppedFinishedStrategy { get; }

        public abstract void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef);
    }

    public class StoppedFinishedStrategyAll : StoppedFinishedStrategyBase
    {
        public override EStoppedFinishedStrategy EStoppedFinishedStrategy { get { return EStoppedFinishedStrategy.UnloadAll; } }

        private readonly ILoadStrategyUnloadAll m_loadStrategy;

        public StoppedFinishedStrategyAll(ILoadStrategyUnloadAll _loadStrategy)
        {
        }

        public override void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef)
        {
        }
    }

    public class StoppedFinishedStrategyCurrent : StoppedFinishedStrategyBase
    {
        public override EStoppedFinishedStrategy EStoppedFinishedStrategy { get { return EStoppedFinishedStrategy.UnloadCurrent; } }

        private readonly ILoadStrategy m_loadStrategy;

        public StoppedFinishedStrategyCurrent(ILoadStrategy _loadStrategy)
        {
        }

        public override void OnStoppedFinished(SRawSoundLoadDef _soundLoadDef)
        {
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
}
