/*
 * Orbit camera state for the rooftop garden hideout. It keeps an exit flag, false at start, and a
 * cached RooftopGarden entity.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class CameraStateRooftopGarden : CameraStateOrbit
{
    private bool exited = false;

    private RooftopGarden m_cachedRooftopGarden;

    public override void EndState()
    {
    }

    protected override void CalculateReference()
    {
    }
}
