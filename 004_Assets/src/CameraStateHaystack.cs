/*
 * Orbit camera state for hiding in a haystack. It keeps an exit flag, false at start, and a cached
 * Haystack entity.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class CameraStateHaystack : CameraStateOrbit
{
    private bool exited        = false;

    private Haystack m_cachedHaystack;

    public override void EndState()
    {
    }

    protected override void CalculateReference()
    {
    }
}
