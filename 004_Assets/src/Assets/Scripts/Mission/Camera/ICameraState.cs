using UnityEngine;

namespace Assets.Scripts.Mission.Camera
{
    /// <summary>
    /// The lowercase name, transform and gameObject match Unity Component members, so a
    /// MonoBehaviour implementing this gets them without extra code.
    /// </summary>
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

        /// <summary> The name of the state's object. </summary>
        string name { get; set; }

        /// <summary> The transform of the state's object. </summary>
        Transform transform { get; }

        /// <summary> The state's object. </summary>
        GameObject gameObject { get; }

        /// <summary> Takes the values of the state of the same type on the given template object. </summary>
        void Initialize(GameObject _template);

        /// <summary> Ends the state and takes it off its object. </summary>
        void RemoveState();
    }
}
