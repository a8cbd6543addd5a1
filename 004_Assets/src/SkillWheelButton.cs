#region

using AcierProtocol;
using UnityEngine;

#endregion

/// <summary>
/// The SkillWheel button represents buttons in the Skill wheel. It's a direct bridge to the skillwheel of the assassin and 
/// can display icon, empty or locked skillbutton.
/// </summary>
public class SkillWheelButton : MonoBehaviour
{
  #region Fields

  /// <summary>
  /// The wheel slot: Index / 4 picks the wheel and Index % 4 the entry.
  /// </summary>
  public int Index;

  public UIEventTrigger EventTrigger;

  public SkillWheelEntry entry;

  public UITexture SkillIcon;

  /// <summary>
  /// A locked slot starts no swap when clicked.
  /// </summary>
  public bool locked;

  public bool empty;

  public UISprite Highlight;

  public TweenScale TweenScale;

  #endregion
}
