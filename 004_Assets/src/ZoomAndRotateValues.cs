/*
 * Component of zoom and rotate tuning: a flip switch, a damping of 7.5 and two drag distances of
 * 200. CopyFrom takes its values from another instance.
 */
using UnityEngine;

public class ZoomAndRotateValues : MonoBehaviour
{
    [SerializeField] public bool  flip               = false;
    [SerializeField] public float damping            = 7.5f;
    [SerializeField] public float zoomDragDistance   = 200.0f;
    [SerializeField] public float rotateDragDistance = 200.0f;

    public void CopyFrom(ZoomAndRotateValues _other)
    {
    }
}
