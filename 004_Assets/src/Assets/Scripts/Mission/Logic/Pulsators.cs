using System;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Pulses once per logic turn to whoever listens (effects, timers...)
    /// </summary>
    public class Pulsators
    {
        private static readonly Pulsators s_Singleton = new Pulsators();

        public static Pulsators Singleton
        {
            get { return s_Singleton; }
        }

        public event Action TurnPulse;

        public int PulseCount { get; private set; }

        public void OnTurnUpdate()
        {
            PulseCount++;
            if (TurnPulse != null)
            {
                TurnPulse();
            }
        }
    }
}
