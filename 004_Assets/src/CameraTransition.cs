/*
 * Serializable camera transition setting that stores a type (ease function or none), an
 * Interpolate ease type and a duration. The constructor stores all three unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CameraTransition
{
    public enum EType { EaseFunction, None }

    [SerializeField] private EType m_type;
    [SerializeField] private Interpolate.EaseType m_easeType;
    [SerializeField] private float m_easeDuration;

    public CameraTransition(EType _type, Interpolate.EaseType _easeType, float _easeDuration)
    {
        m_type = _type;
        m_easeType = _easeType;
        m_easeDuration = _easeDuration;
    }
}
