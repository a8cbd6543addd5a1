using UnityEngine;

namespace Assets.Scripts.Mission.Camera
{
    /// <summary>
    /// Base of the mission's camera controllers: the Unity camera it drives and what it last framed. As such it is also
    /// the hub's camera controller, in the UI scene, whose view the account screen zooms.
    /// </summary>
    public class CameraController : MonoBehaviour
    {
        /// <summary> The Unity camera on the controller's object. </summary>
        protected UnityEngine.Camera m_camera;

        /// <summary> The segment from the camera to its target when the frustum was last computed. </summary>
        protected Vector3 m_lastFrustumSegment;

        /// <summary> The depth of the deepest frustum computed so far. </summary>
        protected float m_largestFrustumDepth;

        /// <summary> The point the camera last looked at. </summary>
        protected Vector3 m_lastTarget;

        /// <summary> The camera controller last woken: the one of the scene. </summary>
        public static CameraController Instance { get; private set; }

        /// <summary> Whether the view last asked for is the zoomed-in one. </summary>
        public bool LastViewZoomedIn { get; set; }

        /// <summary> Whether the player's manual input moves the camera's offset in its loop. </summary>
        public bool OffsetManualInputLoopEnabled { get; set; }

        /// <summary>
        /// Derived controllers that override this must call the base, or the camera and Instance
        /// stay unset.
        /// </summary>
        protected virtual void Awake()
        {
            // Null when the object has no Camera component.
            m_camera = GetComponent<UnityEngine.Camera>();
            // Each controller that wakes replaces the previous one, so Instance is the latest to
            // wake.
            Instance = this;
        }
    }
}
