/*
 * Defines a pooled marker component for mission targets. The prefab, pool object and instance list
 * belong to the class and are shared by all instances. Each marker keeps its own icon material,
 * show time, scale and m_toBeReleased flag, and its position and offset are set through the
 * write-only Position3D and Offset3D.
 */
using Assets.Scripts.Mission.Logic;
using SharedBaseLib.Core;
using UnityEngine;

public class MissionTargetIndicatorRenderer : MonoBehaviour
{
    private const float ReferenceScreenHeight = 1536;

    private const float FadeTime = 0.5f;
    private const string ShaderKeyWord = "TINT_COLOR_ON";

    private const int ReferenceIconSize = 48;

    private static Object Prefab;
    private static GameObject Pool;
    private static BBList<MissionTargetIndicatorRenderer> Instances;

    private static readonly int ColorId;

    private float m_scale;

    private IconMaterial m_icon;
    private float m_showTime;
    private bool m_toBeReleased;

    public MissionTargetIndicatorRenderer()
    {
    }

    public static void Preload()
    {
    }

    public static void Unload()
    {
    }

    /// <summary>
    /// Not an override: this class derives from MonoBehaviour directly, not from ICombatAnnotation.
    /// </summary>
    public void Release()
    {
    }

    public void SetIcon(IconMaterial _icon)
    {
    }

    private void OnDestroy()
    {
    }

    private void LateUpdate()
    {
    }

    private float Alpha
    {
        set
        {
        }
    }

    private void UpdateScale()
    {
    }

    public Vector3 Offset3D
    {
        set
        {
        }
    }

    public Vector3 Position3D
    {
        set
        {
        }
    }

    /// <summary>
    /// A public auto property, separate from the private m_scale field.
    /// </summary>
    public float Scale { get; set; }
}
