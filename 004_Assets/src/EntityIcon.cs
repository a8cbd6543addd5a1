/*
 * An icon shown above an entity's head. It keeps its own copies of the interface's settings
 * (border hiding, fading time, visibility and its predicate) and also writes each one to the
 * SmartIcon base. Reads through IEntityIcon therefore return the last value set through the
 * interface. GameObject and EntityId come from the assigned HeadIcon, falling back to null and
 * EntityId.InvalidId when no head icon or no entity is set. Attach, Detach, Release and
 * UpdateVisibilityInternal are empty.
 */
using Assets.Scripts.Mission.Logic;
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
    /// <summary>
    /// The last icon set through either IEntityIcon.SetIcon. It starts out as Invalid.
    /// </summary>
    private IconMaterial m_topIcon = IconMaterial.Invalid;
    private bool m_isHiddenOnBorders;
    private float m_fadingTime;
    private bool m_visible = true;
    private Func<bool> m_visibilityPredicate;
    private Func<IEntityIcon, bool> m_interactAction;

    public override GameObject GameObject
    {
        get
        {
            return m_headIcon != null ? m_headIcon.GameObject : null;
        }
    }

    /// <summary>
    /// The entity whose head icon carries this icon.
    /// </summary>
    public EntityId EntityId
    {
        get
        {
            return m_headIcon != null && m_headIcon.Entity != null ? m_headIcon.Entity.Id : EntityId.InvalidId;
        }
    }

    public IconMaterial TopIcon
    {
        get
        {
            return m_topIcon;
        }
    }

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
        // The action is stored here first; the base then sets only the interactable flag, keeping
        // its own stored action.
        m_interactAction = _action;
        SetInteractableKeepAction(_interactable);
    }

    protected override void UpdateVisibilityInternal()
    {
    }

    void IEntityIcon.SetIcon(IconMaterial _icon)
    {
        m_topIcon = _icon;
        // The one-argument form uses DefaultPriority. The two-argument form passes its own
        // priority on.
        SetIcon(_icon, DefaultPriority);
    }

    void IEntityIcon.SetIcon(IconMaterial _icon, int _priority)
    {
        m_topIcon = _icon;
        SetIcon(_icon, _priority);
    }

    bool IEntityIcon.IsHiddenOnBorders
    {
        get
        {
            return m_isHiddenOnBorders;
        }
        set
        {
            m_isHiddenOnBorders = value;
            base.IsHiddenOnBorders = value;
        }
    }

    float IEntityIcon.FadingTime
    {
        get
        {
            return m_fadingTime;
        }
        set
        {
            m_fadingTime = value;
            base.FadingTime = value;
        }
    }

    bool IEntityIcon.Visible
    {
        get
        {
            return m_visible;
        }
        set
        {
            m_visible = value;
            base.Visible = value;
        }
    }

    Func<bool> IEntityIcon.VisibilityPredicate
    {
        get
        {
            return m_visibilityPredicate;
        }
        set
        {
            m_visibilityPredicate = value;
            base.VisibilityPredicate = value;
        }
    }

    /// <summary>
    /// The offsets can only be written; they go straight to the base, with no copy kept here.
    /// </summary>
    Vector3 IEntityIcon.Offset2D
    {
        set
        {
            base.Offset2D = value;
        }
    }

    Vector3 IEntityIcon.Offset3D
    {
        set
        {
            base.Offset3D = value;
        }
    }
}
