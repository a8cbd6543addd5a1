using UnityEngine;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Where the hidden blades are (out of the sleeve or not).
    /// </summary>
    public class HiddenBladesData
    {
        public Vector3 CurrentItemPosition { get; set; }
    }
}
