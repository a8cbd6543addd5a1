using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.Ingame;
using System;
using UnityEngine;

public class EntityIcon : SmartIcon, IEntityIcon
{
    private HeadIcon m_headIcon;
    private bool m_shouldBeUpdated;
    private bool m_attached;

    public HeadIcon HeadIcon
    {
        set
        {
            m_headIcon = value;
        }
    }

    public void Attach()
    {
    }

    public override void Release()
    {
    }

    public void Detach()
    {
    }

    public override bool ShouldBeUpdated
    {
        protected set
        {
            m_shouldBeUpdated = value;
        }
    }

    public void SetInteractable(bool _interactable, Func<IEntityIcon, bool> _action)
    {
    }

    protected override void UpdateVisibilityInternal()
    {
    }

    void IEntityIcon.SetIcon(IconMaterial _icon)
    {
    }

    void IEntityIcon.SetIcon(IconMaterial _icon, int _priority)
    {
    }

    bool IEntityIcon.IsHiddenOnBorders
    {
        set
        {
        }
    }

    float IEntityIcon.FadingTime
    {
        set
        {
        }
    }

    bool IEntityIcon.Visible
    {
        set
        {
        }
    }

    Func<bool> IEntityIcon.VisibilityPredicate
    {
        set
        {
        }
    }

    Vector3 IEntityIcon.Offset2D
    {
        set
        {
        }
    }

    Vector3 IEntityIcon.Offset3D
    {
        set
        {
        }
    }
}
