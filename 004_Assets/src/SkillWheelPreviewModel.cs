/*
 * Holds the icon texture for one preview slot shown by SkillWheelPreview.
 */
using UnityEngine;

public class SkillWheelPreviewModel : MonoBehaviour
{

  public UITexture SkillIcon;
}
