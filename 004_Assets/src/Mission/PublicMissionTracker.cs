using System.Collections.Generic;

namespace Mission {
    /// <summary>
    /// The objectives of the mission being played, in the mission's order, as the UI reads them; the mission manager
    /// publishes them once the mission is set up.
    /// </summary>
    public class PublicMissionTracker {
        /// <summary>An objective of the mission and its identifier (its place in the mission's list).</summary>
        public class TrackedObjective {
            public long Identifier;
            public IObjectiveBase Objective;
        }

        /// <summary>The tracker of the mission being played (null while there is none).</summary>
        public static PublicMissionTracker s_Instance;

        private readonly List<IObjectiveBase> m_objectives;

        public PublicMissionTracker(IEnumerable<IObjectiveBase> _objectives) {
            // The objectives are copied, so later changes to the source collection do not reach
            // the tracker.
            m_objectives = new List<IObjectiveBase>(_objectives);
        }

        public List<IObjectiveBase> Objectives {
            get { return m_objectives; }
        }

        /// <summary>The objective of the identifier, or null.</summary>
        public TrackedObjective GetObjective(long _identifier) {
            // Identifiers are list indexes. With three objectives, 0 to 2 are found, while -1 and
            // 3 give null.
            if (_identifier < 0 || _identifier >= m_objectives.Count) {
                return null;
            }
            // Every call makes a new TrackedObjective, so compare results by Identifier, not by
            // reference.
            return new TrackedObjective { Identifier = _identifier, Objective = m_objectives[(int)_identifier] };
        }

        /// <summary>Whether every objective the mission requires (its primary ones) is fulfilled.</summary>
        public bool HasAllMissionSucceeded {
            get {
                foreach (IObjectiveBase objective in m_objectives) {
                    // Objectives that are not primary are ignored, whatever their result.
                    if (IsPrimary(objective) && objective.Result != EObjectiveResult.Fulfilled) {
                        return false;
                    }
                }
                // A mission with no objectives never counts as succeeded.
                return m_objectives.Count > 0;
            }
        }

        private static bool IsPrimary(IObjectiveBase _objective) {
            Assets.Scripts.Mission.MissionPhase phase = Assets.Scripts.Mission.MissionManager.Instance.Phase;
            // With no phase set, every objective counts as primary.
            return phase == null || phase.IsPrimary(_objective);
        }
    }
}
