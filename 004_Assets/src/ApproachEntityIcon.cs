/*
 * An entity icon that stores a write-only visible distance and exposes a public tolerance
 * constant.
 */
using Assets.Scripts.Mission.Utilities;
using UnityEngine;

public class ApproachEntityIcon : EntityIcon
{
    public const float Tolerance = 0.05f;
    float m_visibleDistance = 0.0f;

    public float VisibleDistance
    {
        set
        {
            m_visibleDistance = value;
        }
    }

}
