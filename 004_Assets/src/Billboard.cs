/*
 * Turns its own transform to look at a target on a throttled coroutine. When no target is set, the
 * first mission actor is used. In Free mode the up vector points from the target toward the main
 * camera. The X, Y and Z modes derive the up vector from the point GetClosestPointonAxe returns
 * for the camera on a line through the target along the object's own axis. Visible mode pauses the
 * rotation while the parent is inactive in the hierarchy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Mission;

public class Billboard : MonoBehaviour
{
    public enum eRotationAxis
    {
        Free,
        X,
        Y,
        Z
    }

    public enum eUpdateMode
    {
        Always,
        Visible
    }

    [SerializeField]
    private Transform m_Target;
    public Transform Target
    {
        set
        {
            m_Target = value;
        }
    }

    [SerializeField]
    private eRotationAxis m_Axis = eRotationAxis.Free;
    public eRotationAxis Axis
    {
        set
        {
            m_Axis = value;
        }
    }

    [SerializeField]
    private eUpdateMode m_UpdateMode = eUpdateMode.Always;
    public eUpdateMode UpdateMode
    {
        set
        {
            m_UpdateMode = value;
        }
    }

    /// <summary>
    /// The loop waits 1/fps seconds between updates: 30 gives about 0.033 s. A value of 0 gives an
    /// infinite wait, so the loop never resumes.
    /// </summary>
    [SerializeField]
    private int m_fps = 30;
    public int Fps
    {
        set
        {
            m_fps = value;
        }
    }

    void OnEnable()
    {
        StartCoroutine(Delay());
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Delay());
    }

    void OnDisable()
    {
        // Disabling stops the loop, and enabling starts it again.
        StopAllCoroutines();
    }

    IEnumerator Delay()
    {
        while (true)
        {
            if (m_Target == null)
            {
                // The lookup is repeated on every pass while the target is null, so MissionManager
                // must have at least one actor.
                m_Target = MissionManager.Instance.Actors[0].Entity.transform;
            }
            // With Visible mode and an inactive parent, no target, or a Free object targeting
            // itself, the loop waits a single frame instead of the fps delay.
            if ((m_UpdateMode == eUpdateMode.Visible && !transform.parent.gameObject.activeInHierarchy)
                || m_Target == null
                || (m_Axis == eRotationAxis.Free && m_Target == transform))
            {
                yield return null;
            }
            else
            {
                // Without a main camera nothing rotates, but the fps delay still applies.
                if (Camera.main != null)
                {
                    Vector3 vTarget = m_Target.position;
                    switch (m_Axis)
                    {
                        case eRotationAxis.X:
                            {
                                // The up vector runs from that camera point to the target, and the
                                // LookAt call keeps the target as the look point.
                                Line axis = new Line(vTarget, transform.right);
                                Vector3 vCam = GetClosestPointonAxe.From(Camera.main.transform.position, axis);
                                transform.LookAt(m_Target, vTarget - vCam);
                            }
                            break;
                        case eRotationAxis.Y:
                            {
                                Line axis = new Line(vTarget, transform.up);
                                Vector3 vCam = GetClosestPointonAxe.From(Camera.main.transform.position, axis);
                                transform.LookAt(m_Target, vTarget - vCam);
                            }
                            break;
                        case eRotationAxis.Z:
                            {
                                Line axis = new Line(vTarget, transform.forward);
                                Vector3 vCam = GetClosestPointonAxe.From(Camera.main.transform.position, axis);
                                transform.LookAt(m_Target, vTarget - vCam);
                            }
                            break;
                        case eRotationAxis.Free:
                            // The up vector is the normalised direction from the target to the
                            // camera.
                            transform.LookAt(m_Target, (Camera.main.transform.position - vTarget).normalized);
                            break;
                    }
                }
                
                yield return new WaitForSeconds(1.0f / (float)m_fps);
            }
        }
    }
}
