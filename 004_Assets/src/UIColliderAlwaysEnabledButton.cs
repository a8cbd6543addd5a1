using UnityEngine;

/// <summary>
/// This class is the same as UIButton, except that it will always keep the collider active.
/// </summary>

[AddComponentMenu("NGUI/LORNEREX/UI/Collider Always Enabled Button")]
public class UIColliderAlwaysEnabledButton : UIButton
{
    /// <summary>
    /// Holds the enabled state here rather than on the collider.
    /// </summary>
    private bool m_isEnabled;

    /// <summary>
    /// Whether the button will react to clicks or not.
    /// </summary>

    public override bool isEnabled
    {
        set
        {

        }
    }

    /// <summary>
    /// Click event, sent by UICamera.
    /// </summary>

    protected override void OnClick()
    {

    }
}
