using Assets.Scripts.Mission.Logic;
using UnityEngine;

namespace Assets.Scripts.Animation
{
  public partial class AutoAnimationRotationToTarget : AutoAnimationRotation
  {
    protected readonly IPositionProvider m_TargetPositionEntity;
    protected readonly bool m_onlyXZ;

    private void UpdateTargetRotation()
    {
    }
  }
}
