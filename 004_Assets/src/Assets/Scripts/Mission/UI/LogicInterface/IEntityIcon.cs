/*
 * Contract for an icon tied to an entity. An icon can be set with or without a priority, and
 * TopIcon reads one icon back. Visibility has both a flag and an optional Func<bool> predicate.
 * The interaction callback takes an IEntityIcon and returns bool.
 */
using System;
using Assets.Scripts.Mission.Logic;
using UnityEngine;

namespace Assets.Scripts.Mission.UI.LogicInterface
{
    public interface IEntityIcon
    {
        EntityId EntityId { get; }

        void SetIcon(IconMaterial _icon);

        void SetIcon(IconMaterial _icon, int _priority);

        IconMaterial TopIcon { get; }

        bool IsHiddenOnBorders { get; set; }

        float FadingTime { get; set; }

        bool Visible { get; set; }

        Func<bool> VisibilityPredicate { get; set; }

        void SetInteractable(bool _interactable, Func<IEntityIcon, bool> _action);

        bool IsInteractable { get; }

        bool IsOnBorder { get; }

        float IconSize { get; }

        Vector3 Offset2D { set; }

        Vector3 Offset3D { set; }
    }
}
