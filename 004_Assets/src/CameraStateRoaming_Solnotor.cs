/*
 * Roaming variant of the Solnotor camera state; EnableLookAt, off by default, sits beside its
 * override of the character look-at retargeting.
 */
using SolraDor;
using SolraDor.Common;
using UnityEngine;

public class CameraStateRoaming_Solnotor : CameraStateBase_Solnotor
{
    public bool EnableLookAt = false;

    protected override void RetargetCharacterLookAt()
    {
    }
}
