/*
 * Combat variant of the Solnotor camera state. It overrides target computation, which here yields
 * zero positions and an all-zero quaternion, and it overrides the realign step.
 */
using UnityEngine;

public class CameraStateCombat_Solnotor : CameraStateBase_Solnotor
{
    protected override void GetTargets(out Vector3 basePosition, out Vector3 leadPosition, out Quaternion viewRotation)
    {
        basePosition = default(Vector3);
        leadPosition = default(Vector3);
        viewRotation = default(Quaternion);
    }

    public override void Realign()
    {
    }
}
