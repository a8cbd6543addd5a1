// Stand-in for NGUI's UIToggle: a checkbox or, with a group, a radio button; a click switches it and
// its onChange delegates run. This game's modified NGUI added SwitchValue.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    private static List<UIToggle> list = new List<UIToggle>();

    /// <summary>The toggle whose onChange delegates are running.</summary>
    public static UIToggle current;

    /// <summary>Toggles of the same non-zero group exclude each other.</summary>
    public int group = 0;
    public UIWidget activeSprite;
    public bool startsActive = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [System.NonSerialized] private bool mIsActive = true;
    [System.NonSerialized] private bool mStarted = false;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
            {
                startsActive = value;
            }
            else if (group == 0 || value || optionCanBeNone || !mStarted)
            {
                Set(value);
            }
        }
    }

    /// <summary>Sets the value (this game's NGUI).</summary>
    public void SwitchValue(bool state)
    {
        value = state;
    }

    protected virtual void OnEnable()
    {
        list.Add(this);
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }

    protected virtual void Start()
    {
        if (!mStarted)
        {
            mIsActive = !startsActive;
            mStarted = true;
            Set(startsActive);
        }
    }

    protected virtual void OnClick()
    {
        if (enabled)
        {
            value = !value;
        }
    }

    private void Set(bool state)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            return;
        }
        if (mIsActive == state)
        {
            return;
        }
        if (group != 0 && state)
        {
            foreach (UIToggle other in list.ToArray())
            {
                if (other != this && other.group == group)
                {
                    other.Set(false);
                }
            }
        }
        mIsActive = state;
        if (activeSprite != null)
        {
            activeSprite.alpha = state ? 1f : 0f;
        }
        UIToggle before = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = before;
    }
}
