namespace Assets.Scripts.Mission.Camera
{
    public interface ICameraState
    {
        float CurrentFieldOfView { get; }

        bool Outlines { get; }

        bool DrawAvatar { get; }

        bool SpherecastAvoidance { get; }

        AcierCameraController.ECameraState StateType { get; }

        void CopyFrom(ICameraState _src);

        void StartState(ICameraState _previousState);

        void EndState();

        void UpdateState();
    }
}
