/*
 * Abstract base for sprite buttons that adds virtual animation hooks for the button's states, such
 * as activate, block, load, prepare, reset and unload, plus cooldown and activity starts with a
 * duration. Subclasses override the ones they need.
 */
using System.Collections;
using UnityEngine;
using Assets.Scripts.UI.Ingame;
using SharedBaseLib;
using System.Collections.Generic;

public abstract class UIButtonBehaviour : UIControlBehaviour,
                                          ISpriteButtonBehaviour,
                                          ISpriteControlBehaviour
{
    public virtual void AnimateActivate()
    {
    }

    public virtual void AnimateActivityStart()
    {
    }

    public virtual void AnimateBlocked()
    {
    }

    public virtual void AnimateDeactivate()
    {
    }

    public virtual void AnimateInstantActivation()
    {
    }

    public virtual void AnimateLoad()
    {
    }

    public virtual void AnimatePrepare()
    {
    }

    public virtual void AnimateReset()
    {
    }

    public virtual void AnimateUnload()
    {
    }

    /// <summary>
    /// Unlike the other hooks, this one receives whether the button is enabled.
    /// </summary>
    public virtual void AnimateUnprepare(bool _isEnabled)
    {
    }

    public virtual void StartCooldown(float _duration)
    {
    }

    public virtual void StartActivity(float _duration)
    {
    }

    /// <summary>
    /// Overrides UIControlBehaviour's Construct.
    /// </summary>
    public override void Construct()
    {
    }

    IEnumerator OnClickAfterSound()
    {
        // WaitForSeconds(0) still yields, so the coroutine suspends at least once before it
        // finishes.
        yield return new WaitForSeconds(0);
    }
}
