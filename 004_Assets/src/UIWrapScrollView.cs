/*
 * UIScrollView that requires a UIPanel, which Unity adds together with it, and runs in edit mode.
 * It holds a write-only reference to a UIExtendedWrapContent.
 */
using UnityEngine;

[RequireComponent(typeof(UIPanel))][ExecuteInEditMode][AddComponentMenu("NGUI/LORNEREX/Interaction/Wrap Scroll View")]
public class UIWrapScrollView : UIScrollView
{

    private UIExtendedWrapContent m_wrapContent;

    public UIExtendedWrapContent ExtendedWraperContent { set { m_wrapContent = value; } }
}
