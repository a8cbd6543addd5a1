/*
 * Component holding the camera and look-at splines for orbiting plus three dampings: camera 0.1,
 * look-at 0.2 and reference 4 by default.
 */
using UnityEngine;

public class OrbitValues : MonoBehaviour
{
    [SerializeField] public CameraSpline m_cameraSpline;
    [SerializeField] public CameraSpline m_lookAtSpline;

    [SerializeField] public float cameraDamping = 0.1f;
    [SerializeField] public float lookAtDamping = 0.2f;
    [SerializeField] public float referenceDamping = 4.0f;
}
