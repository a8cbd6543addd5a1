using UnityEngine;

public class ActivateSkillWheel : MonoBehaviour
{
  private void OnClick()
  {
    SkillWheelManager.Singleton.ActivateSkillWheel();
  }
}
