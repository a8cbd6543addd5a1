/*
 * Unity behaviour whose OnTriggerEnter and OnTriggerExit are called by Unity on trigger contacts,
 * with a write-only property taking a stalking zone component.
 */
using UnityEngine;

using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;

using SharedBaseLib.Core;

public class CollisionHandler : MonoBehaviour
{
    private StalkingZoneComponent m_StalkingZoneComponent;

    public StalkingZoneComponent StalkingZoneComponent
    {
        set
        {
        }
    }

    private void OnTriggerEnter(Collider _collider)
    {
    }

    private void OnTriggerExit(Collider _collider)
    {
    }
}
