// Stand-in for NGUI's UIButtonColor: the state a button is in (normal, hover, pressed, disabled) as
// its touches change it; nothing is drawn.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public float duration = 0.2f;

    [System.NonSerialized] protected State mState = State.Normal;

    public virtual bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    public virtual void SetState(State state, bool instant)
    {
        // Only the state is kept here, whereas NGUI's UIButtonColor also tweens the target's color
        // to that state's color.
        mState = state;
    }

    protected virtual void OnEnable()
    {
        if (!isEnabled)
        {
            SetState(State.Disabled, true);
        }
    }

    protected virtual void OnDisable()
    {
        if (mState != State.Disabled)
        {
            SetState(State.Normal, true);
        }
    }

    protected virtual void OnHover(bool isOver)
    {
        if (isEnabled)
        {
            SetState(isOver ? State.Hover : State.Normal, false);
        }
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (isEnabled)
        {
            SetState(isPressed ? State.Pressed : State.Normal, false);
        }
    }
}
