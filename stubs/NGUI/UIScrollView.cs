// Stand-in for NGUI's UIScrollView: a panel whose content can be moved back to where it started.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public OnDragNotification onDragFinished;

    private Vector3 mStartPosition;
    private bool mHasStart;

    public UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    protected virtual void Awake()
    {
        mStartPosition = transform.localPosition;
        mHasStart = true;
    }

    /// <summary>Moves the content back to its first position (the top of the list).</summary>
    public void ResetPosition()
    {
        if (!mHasStart)
        {
            return;
        }
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null)
        {
            sp.enabled = false;
        }
        transform.localPosition = mStartPosition;
        if (panel != null)
        {
            panel.clipOffset = Vector2.zero;
        }
    }
}
