using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.AI.System
{
    /// <summary>
    /// Keeps track of the AI objects (formations...) that demand an update every frame rather than every turn.
    /// </summary>
    public class AiManager
    {
        #region MEMBERS

        /// <summary>
        /// Each object is held at most once, because SetForceUpdate adds only what is missing.
        /// </summary>
        private readonly BBList<object> m_forceUpdated = new BBList<object>();

        #endregion // MEMBERS

        #region PUBLIC

        /// <summary>
        /// Starts or stops updating the given object every frame.
        /// </summary>
        public void SetForceUpdate(object _updateable, bool _force)
        {
            // Checking first keeps the list free of duplicates, so a single Remove takes an object
            // off for good, and repeated calls with the same flag change nothing.
            bool contained = m_forceUpdated.Contains(_updateable);
            if (_force && !contained)
            {
                m_forceUpdated.Add(_updateable);
            }
            else if (!_force && contained)
            {
                m_forceUpdated.Remove(_updateable);
            }
        }

        /// <summary>
        /// Whether the given object is updated every frame.
        /// </summary>
        public bool IsForceUpdated(object _updateable)
        {
            return m_forceUpdated.Contains(_updateable);
        }

        #endregion // PUBLIC
    }
}
