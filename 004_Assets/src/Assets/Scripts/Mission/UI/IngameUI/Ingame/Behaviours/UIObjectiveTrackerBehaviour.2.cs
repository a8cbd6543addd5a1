using System;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public partial class UIObjectiveTrackerBehaviour
    {
        /// <summary>
        /// The tracker's named widgets.
        /// </summary>
        [Serializable]
        public class Controls
        {
            /// <summary>The tracker's idle animation, stopped while the game is paused.</summary>
            public Behaviour doobedoo;
        }

        public Controls controls = new Controls();
    }
}
