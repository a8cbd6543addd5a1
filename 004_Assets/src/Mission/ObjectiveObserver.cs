using System.Collections.Generic;

namespace Mission
{
    /// <summary>
    /// Follows the objective points of a mission object.
    /// </summary>
    public class ObjectiveObserver
    {
        /// <summary>
        /// The list itself is handed out, so callers add and remove points directly through
        /// ObjectivePoints.
        /// </summary>
        private readonly List<IObjectivePoint> m_objectivePoints = new List<IObjectivePoint>();

        public List<IObjectivePoint> ObjectivePoints
        {
            get { return m_objectivePoints; }
        }
    }
}
