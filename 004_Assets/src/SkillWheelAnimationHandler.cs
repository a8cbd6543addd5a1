/*
 * Plays the skill wheel's opening animation. InitializeElements sets fixed start and end values on
 * three scale tweens and four position tweens. GetElementsAndPlayAnimations then plays every inner
 * and outer tween forward.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

public class SkillWheelAnimationHandler : MonoBehaviour
{
  #region Fields

  [SerializeField]
  private List<TweenScale> innerElements;

  [SerializeField]
  private List<TweenPosition> outerElements1;

  [SerializeField]
  private List<TweenPosition> outerElements2;

  [SerializeField]
  private List<TweenPosition> m_idependentElements1;

  [SerializeField]
  private List<TweenAlpha> m_idependentElements2;

  #endregion

  #region Methods

  public void GetElementsAndPlayAnimations()
  {
    // The values are reassigned before every play, so each opening starts from the same positions
    // and scales.
    InitializeElements();

    innerElements.ForEach(_element => _element.PlayForward());
    outerElements1.ForEach(_element => _element.PlayForward());
    outerElements2.ForEach(_element => _element.PlayForward());
  }

  private void InitializeElements()
  {
    // Element 0 grows from 1 to 1.2 and element 1 shrinks back from 1.2 to 1; element 1 is played
    // without being enabled here.
    innerElements[0].enabled = true;
    innerElements[0].from = new Vector3(1f, 1f, 1f);
    innerElements[0].to = new Vector3(1.2f, 1.2f, 1.2f);

    innerElements[1].from = new Vector3(1.2f, 1.2f, 1.2f);
    innerElements[1].to = new Vector3(1f, 1f, 1f);

    innerElements[2].enabled = true;
    innerElements[2].from = new Vector3(0.5f, 0.5f, 0.5f);
    innerElements[2].to = new Vector3(1f, 1f, 1f);

    // Requires at least three inner, two first-group and two second-group tweens. The first group
    // slides +280 on y, for example -1200 to -920, and the second group slides -280 on y.
    outerElements1[0].enabled = true;
    outerElements1[0].from = new Vector3(1870f, 0f, 0f);
    outerElements1[0].to = new Vector3(1870f, 280f, 0f);

    outerElements1[1].enabled = true;
    outerElements1[1].from = new Vector3(-280f, -1200f, 0f);
    outerElements1[1].to = new Vector3(-280f, -920f, 0f);

    outerElements2[0].enabled = true;
    outerElements2[0].from = new Vector3(280f, 1200f, 0f);
    outerElements2[0].to = new Vector3(280f, 920f, 0f);

    outerElements2[1].enabled = true;
    outerElements2[1].from = new Vector3(-1870f, 0f, 0f);
    outerElements2[1].to = new Vector3(-1870f, -280f, 0f);
  }

  #endregion
}
