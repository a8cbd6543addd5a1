/*
 * Partial subclass of AutoAnimationRotation that passes the entity to the base constructor and
 * keeps a position provider and an XZ-only flag, both readonly and so fixed at construction;
 * UpdateTargetRotation has an empty body.
 */
using Assets.Scripts.Mission.Logic;
using UnityEngine;

namespace Assets.Scripts.Animation
{
  public partial class AutoAnimationRotationToTarget : AutoAnimationRotation
  {
    protected readonly IPositionProvider m_TargetPositionEntity;
    protected readonly bool m_onlyXZ;

    public AutoAnimationRotationToTarget(IGameEntity _entity, IPositionProvider _targetPositionEntity, bool _onlyXZ)
      : base(_entity)
    {
      m_TargetPositionEntity = _targetPositionEntity;
      m_onlyXZ = _onlyXZ;
    }

    private void UpdateTargetRotation()
    {
    }
  }
}
