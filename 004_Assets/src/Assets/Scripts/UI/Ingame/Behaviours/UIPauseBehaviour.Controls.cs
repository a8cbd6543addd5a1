using System;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public partial class UIPauseBehaviour
    {
        /// <summary>
        /// The pause widget's named controls.
        /// </summary>
        [Serializable]
        public class Controls
        {
            /// <summary>The pause button.</summary>
            public ButtonControl Button = new ButtonControl();
        }

        /// <summary>
        /// Made up front, so controls is not null even when nothing fills it.
        /// </summary>
        public Controls controls = new Controls();
    }
}
