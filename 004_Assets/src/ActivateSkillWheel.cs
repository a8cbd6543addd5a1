/*
 * Opens the skill wheel through the shared SkillWheelManager whenever this object receives a click
 * message.
 */
using Assets.Scripts.UI.State.SkillWheel;
using UnityEngine;

public class ActivateSkillWheel : MonoBehaviour
{
  private void OnClick()
  {
    SkillWheelManager.Singleton.ActivateSkillWheel();
  }
}
