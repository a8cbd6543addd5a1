using UnityEngine;

namespace Assets.Scripts.Flow
{
    /// <summary>
    /// Gives the cameras of the game flow: the main camera the scene renders with.
    /// </summary>
    public class CameraManager
    {
        public Camera MainCamera
        {
            get { return Camera.main; }
        }
    }
}
