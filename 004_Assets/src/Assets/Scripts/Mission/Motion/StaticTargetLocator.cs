using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion
{
    /// <summary>
    /// A locator on a fixed world position rather than on a locator object, for approaching a point.
    /// </summary>
    public class StaticTargetLocator : Locator
    {
        public StaticTargetLocator()
            : base(null, null, null)
        {
        }

        /// <summary> The world position to approach. </summary>
        public new Vector3 Position { set; get; }

        /// <summary> Whether the approacher turns to the locator's facing direction when it stops. </summary>
        public bool StopOrientFacingDirection { set; get; }
    }
}
