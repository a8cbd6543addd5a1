/*
 * Camera-path component that holds serialized keyframes with time stamps, an array of CubicSpline
 * fits, and a flag for whether they were fitted.
 */
using UnityEngine;

public class CameraSpline : MonoBehaviour
{
    [SerializeField] public Keyframe[] m_keys;

    private CubicSpline[] m_splines;
    private bool m_isInitialized = false;

    private void Fit()
    {
    }

    [System.Serializable]
    public class Keyframe
    {
        [SerializeField] public float time;
        public Keyframe(float _time, Vector3 _position)
        {
        }
    }
}
