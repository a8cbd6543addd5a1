/*
 * Orbit camera state that overrides CalculateReference to do nothing in place of the orbit step.
 */
using Assets.Scripts.Mission.Logic.Entities;

public class CameraStateJumpDown : CameraStateOrbit
{
    protected override void CalculateReference() { }
}
