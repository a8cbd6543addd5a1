/*
 * Abstract base component for sprite controls. It holds serialized colliders and a screen width,
 * flags for a blocking animation and a scale listener, and public properties for mesh size and
 * centre offset, visibility, rendering and enabled state. Aspect is derived from the mesh size.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI.Ingame;

public abstract class UIControlBehaviour : MonoBehaviour,
                                           ISpriteControlBehaviour
{
    #region Nested types

    public delegate void AnimationCompleteCallback();

    #endregion

    #region Public Methods

    public void OnLevelHasBeenLoaded(Int32 _index)
    {
    }

    public virtual void Dispose()
    {
    }

    public virtual void Construct()
    {
    }
    #endregion

    #region Internals

    [SerializeField]
    private List<Collider> m_collider;

    [SerializeField]
    private float m_screenWidth;

    private Boolean m_isPlayingAnimationBlocked;
    private Boolean m_isScaleListenerAttached;
    #endregion

    #region Protected

    public void SetCollidersEnabledState(Boolean _state)
    {
    }

    protected virtual void SetVisibility(Boolean _isVisible)
    {
    }

    /// <summary>
    /// By default the animation is neither queued nor blocking, and no callback is given.
    /// </summary>
    protected void PlayAnimation(String _animationName, Boolean _playQueued = false, Boolean _playBlocking = false, AnimationCompleteCallback _animationCompleteCallback = null)
    {
    }

    #endregion

    #region Private

    protected virtual void OnScaleChanged(float _new)
    {
    }

    #endregion

    #region Properties

    public List<Collider> Collider { get; private set; }

    public Vector2 MeshCenterOffset { get; private set; }

    public Vector2 MeshSize { get; private set; }

    public float ScreenWidth { set; get; }

    public virtual bool IsVisible { set; get; }

    public virtual bool IsRendered { set; get; }

    public Boolean IsEnabled { set; get; }

    /// <summary>Width over height of the control's mesh.</summary>
    public float Aspect
    {
        // A mesh of 4 by 2 gives 2. A zero height gives 1 instead of dividing by zero.
        get { return MeshSize.y == 0f ? 1f : MeshSize.x / MeshSize.y; }
    }

    #endregion
}
