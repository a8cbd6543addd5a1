namespace Mission {
    public interface IMissionBase {
        bool IsActive { get; }
        /// <summary>
        /// The only member that callers can set.
        /// </summary>
        bool IsDynamic { get; set; }

        /// <summary>The id of the object's mission data, by which the mission maps its objects.</summary>
        long IndexMissionID { get; }

        /// <summary>The objective points the object follows.</summary>
        ObjectiveObserver ObjectiveObserver { get; }

        void OnDeserialized();
        void OnPreActivate();
        void OnActivate();
        void OnDeactivate();
        void OnReadCompleted();
    }
}
