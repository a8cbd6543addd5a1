using System;
using UnityEngine;

public abstract class IconAttachment : IDisposable
{
    private IconDisplay m_display;
    private Func<NavMeshAgent, IconAttachment, bool> m_interactAction;
    protected Animator m_animator;
    protected IIconPositionCarrier m_IconCarrier;

    public abstract GameObject GameObject { get; }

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
        }
    }

    public Vector3 Offset3D
    {
        set
        {
        }
    }

    public float InteractionFeedbackScale { get; set; }

    public bool IsInteractable { get; private set; }

    public void SetIcon(IconMaterial _icon)
    {
    }

    public void SetInteractableKeepAction(bool _interactable)
    {
    }

    public void SetInteractable(bool _interactable, Func<NavMeshAgent, IconAttachment, bool> _action)
    {
    }

    public void SetProperties(float _alpha)
    {
    }
}
