using System;
using UnityEngine;

public abstract class IconAttachment : IDisposable
{
    /// <summary>
    /// Null when no billboard is attached. IsOnBorder is then false and IconSize 0.
    /// </summary>
    private IconDisplay m_display;
    private Func<NavMeshAgent, IconAttachment, bool> m_interactAction;
    protected Animator m_animator;
    protected IIconPositionCarrier m_IconCarrier;
    private Vector3 m_offset2D;
    private Vector3 m_offset3D;
    /// <summary>
    /// Opaque white by default, so the icon is untinted until Tint is set.
    /// </summary>
    private Vector4 m_tint = new Vector4(1f, 1f, 1f, 1f);

    public abstract GameObject GameObject { get; }

    /// <summary>
    /// The billboard that shows this icon, if one is attached.
    /// </summary>
    protected IconDisplay Display
    {
        get
        {
            return m_display;
        }
    }

    public bool IsOnBorder
    {
        get
        {
            return m_display != null && m_display.IsOnBorder;
        }
    }

    public float IconSize
    {
        get
        {
            return m_display != null ? m_display.IconSize : 0f;
        }
    }

    public void Dispose()
    {
    }

    public virtual void Release()
    {
    }

    public Vector3 Offset2D
    {
        set
        {
            m_offset2D = value;
        }
    }

    public Vector3 Offset3D
    {
        set
        {
            m_offset3D = value;
        }
    }

    /// <summary>
    /// Where the icon stands in the world: above its object, by the 3D offset.
    /// </summary>
    public Vector3 TargetPosition
    {
        get
        {
            GameObject target = GameObject;
            // Without an object, the offset alone is the world position. An object at (0,2,0) with
            // offset (0,1,0) gives (0,3,0).
            return target != null ? target.transform.position + m_offset3D : m_offset3D;
        }
    }

    /// <summary>
    /// The colour the icon is tinted with (x, y, z, w as r, g, b, a).
    /// </summary>
    public Vector4 Tint
    {
        get
        {
            return m_tint;
        }
        set
        {
            m_tint = value;
        }
    }

    /// <summary>
    /// Whether the billboard is drawn: the icon's object is there and active.
    /// </summary>
    public virtual bool ShouldBeVisible
    {
        get
        {
            GameObject target = GameObject;
            // activeInHierarchy, so an inactive parent also hides the icon.
            return target != null && target.activeInHierarchy;
        }
    }

    public float InteractionFeedbackScale { get; set; }

    public bool IsInteractable { get; private set; }

    public void SetIcon(IconMaterial _icon)
    {
    }

    public void SetInteractableKeepAction(bool _interactable)
    {
        // Only the flag changes. The action set earlier is kept.
        IsInteractable = _interactable;
    }

    public void SetInteractable(bool _interactable, Func<NavMeshAgent, IconAttachment, bool> _action)
    {
        // The action is replaced even when _interactable is false.
        m_interactAction = _action;
        IsInteractable = _interactable;
    }

    public void SetProperties(float _alpha)
    {
    }
}
