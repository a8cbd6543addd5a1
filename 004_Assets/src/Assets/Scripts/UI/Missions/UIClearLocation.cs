/*
 * Component that reacts to a trigger by implementing ITriggerReactor's HandleTrigger method.
 */
namespace Assets.Scripts.UI.Missions
{
    using Interfaces;
    using AcierProtocol;
    using UnityEngine;

    public class UIClearLocation : MonoBehaviour, ITriggerReactor
    {

        public void HandleTrigger()
        {

        }
    }
}
