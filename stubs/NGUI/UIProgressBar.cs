// Stand-in for NGUI's UIProgressBar: a value from 0 to 1 shown as the fill of its foreground widget;
// onChange runs when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    /// <summary>The progress bar whose onChange delegates are running.</summary>
    public static UIProgressBar current;

    public UIWidget foregroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    public delegate void OnDragFinished();
    public OnDragFinished onDragFinished;

    [HideInInspector] [SerializeField] protected float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float before = this.value;
            mValue = Mathf.Clamp01(value);
            if (before != this.value)
            {
                ForceUpdate();
                UIProgressBar previous = current;
                current = this;
                EventDelegate.Execute(onChange);
                current = previous;
            }
        }
    }

    /// <summary>Shows the value on the foreground widget (a sprite's fill amount).</summary>
    public virtual void ForceUpdate()
    {
        // Only sets a sprite's fill; NGUI also resizes other widgets and moves thumbs.
        UISprite sprite = foregroundWidget as UISprite;
        if (sprite != null)
        {
            sprite.fillAmount = value;
        }
    }
}
