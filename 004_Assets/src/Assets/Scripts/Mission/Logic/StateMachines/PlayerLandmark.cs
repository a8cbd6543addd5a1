using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Where the player stands for the NPCs: whether the player is exposed (the exposure lasts a cooldown after the
    /// exposed state is left) and the actor state the player's controller started in.
    /// </summary>
    public class PlayerLandmark
    {
        private const float EXPOSURE_COOLDOWN = 5f;

        private readonly SimpleGameTimer m_exposureCooldown = new SimpleGameTimer(EXPOSURE_COOLDOWN).SetName("ExposureCooldown");

        private bool m_isExposed;

        /// <summary>
        /// The actor state the player's controller is in when nothing drives it.
        /// </summary>
        public ActorState StartingState { get; set; }

        /// <summary>
        /// Whether the player is exposed: from <see cref="EnableExposure"/> until the cooldown started on leaving the
        /// exposed state runs out.
        /// </summary>
        public bool IsExposed
        {
            get
            {
                if (m_isExposed && m_exposureCooldown.PollExpiration())
                {
                    m_isExposed = false;
                }
                return m_isExposed;
            }
        }

        public void EnableExposure()
        {
            m_exposureCooldown.Stop();
            m_isExposed = true;
        }

        /// <summary>
        /// The player stays exposed until the cooldown runs out.
        /// </summary>
        public void StartExposureCooldown()
        {
            m_exposureCooldown.ResetValues();
            m_exposureCooldown.Start();
        }
    }
}
