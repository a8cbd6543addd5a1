namespace Mission {
    /// <summary>
    /// An objective as the objective tracker shows it: its text, whether it is shown, and how it ended.
    /// </summary>
    public class ObjectiveContainer {
        private readonly IObjectiveBase m_objective;

        public ObjectiveContainer(IObjectiveBase _objective) {
            m_objective = _objective;
        }

        public IObjectiveBase Objective {
            get { return m_objective; }
        }

        public string Description {
            get { return m_objective.Description; }
        }

        /// <summary>Whether the tracker shows the objective: once it is active, and after it ended.</summary>
        public bool Visible {
            // An ended objective stays visible after it is deactivated, so the tracker can still
            // show its outcome.
            get { return m_objective.IsActive || m_objective.Result != EObjectiveResult.Undefined; }
        }

        /// <summary>Whether the objective is shown now.</summary>
        public bool Visibility {
            get { return Visible; }
        }

        /// <summary>Whether the objective is the one being played now (active, not yet decided).</summary>
        public bool IsInProgress {
            // An ended objective is never in progress, even while it is still active.
            get { return m_objective.IsActive && m_objective.Result == EObjectiveResult.Undefined; }
        }

        public bool HasSucceeded {
            // Undefined counts as neither succeeded nor failed.
            get { return m_objective.Result == EObjectiveResult.Fulfilled; }
        }

        public bool HasFailed {
            get { return m_objective.Result == EObjectiveResult.Failed; }
        }

        /// <summary>The seconds the objective's timer has left, or -1 when it has none.</summary>
        public int Time {
            get {
                IObjectiveTimer timer = m_objective as IObjectiveTimer;
                // The value is -1 both for an objective that is not an IObjectiveTimer and for one
                // whose timer is off. Check for it before showing the time.
                return timer != null && timer.HasTimer ? timer.GetTime() : -1;
            }
        }
    }
}
