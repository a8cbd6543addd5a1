/*
 * Data and widget references for one skill slot. SkillWheelUI finds models by TierID and
 * ClassTypeID and pairs each model with the button of the same Index.
 */
#region

using static AcierProtocol.Assassin;
using UnityEngine;

#endregion

public class SkillModel : MonoBehaviour
{
  #region Fields

  /// <summary>
  /// Hidden from the inspector, so these values come from code rather than from scene setup.
  /// </summary>
  [HideInInspector]
  public int TierID;

  [HideInInspector]
  public EClassTypeId ClassTypeID;

  public TweenAlpha Highlight;

  public int Index;

  public UITexture SkillIcon;

  public UITexture SkillIconPressed;

  public UIEventTrigger EventTrigger;

  public BoxCollider Collider;

  public UISprite Background;

  public UISprite GoldenFrame;

  public UILabel Level;

  public TweenPosition TweenPosition;

  #endregion
}
