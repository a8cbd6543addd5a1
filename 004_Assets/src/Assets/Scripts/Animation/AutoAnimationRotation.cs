/*
 * Rotation helper derived from AutoRotationInterpolation for one IGameEntity, overriding Start and
 * adding Enter and Exit hooks; every body here is empty, so this constructor leaves m_entity
 * unassigned.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;

namespace Assets.Scripts.Animation
{
  public class AutoAnimationRotation : AutoRotationInterpolation
  {
    protected readonly IGameEntity m_entity;

    public AutoAnimationRotation(IGameEntity _entity)
    {
    }

    public override void Start()
    {
    }

    public void Enter()
    {
    }

    public void Exit()
    {
    }
  }
}
