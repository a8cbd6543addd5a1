namespace Mission {
    public interface IMissionBase {
        bool IsActive { get; }
        bool IsDynamic { get; set; }

        void OnDeserialized();
        void OnPreActivate();
        void OnActivate();
        void OnDeactivate();
        void OnReadCompleted();
    }
}
