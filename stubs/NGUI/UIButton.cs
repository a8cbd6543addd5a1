// Stand-in for NGUI's UIButton: runs its onClick delegates when clicked (UICamera sends OnClick) while
// it is enabled. This game's modified NGUI added SafeAdd/RemoveOnClickDelegate and pressedTransform.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    /// <summary>The button whose onClick delegates are running.</summary>
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>The transform that shows the button pressed (this game's NGUI).</summary>
    public Transform pressedTransform;

    [HideInInspector] [SerializeField] private bool mIsEnabled = true;

    /// <summary>Whether the button reacts to clicks (NGUI turns its collider off when it doesn't).</summary>
    public override bool isEnabled
    {
        get { return enabled && mIsEnabled; }
        set
        {
            mIsEnabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    protected virtual void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            EventDelegate.Execute(onClick);
            current = null;
        }
    }

    /// <summary>Clicks the button from code, as a tap on it would (this game's NGUI).</summary>
    public void ManualOnClick()
    {
        OnClick();
    }

    /// <summary>Adds the callback to onClick unless it is there already (this game's NGUI).</summary>
    public void SafeAddOnClickDelegate(EventDelegate.Callback callback)
    {
        EventDelegate.Add(onClick, callback);
    }

    /// <summary>Removes the callback from onClick if it is there (this game's NGUI).</summary>
    public void SafeRemoveOnClickDelegate(EventDelegate.Callback callback)
    {
        EventDelegate.Remove(onClick, callback);
    }
}
