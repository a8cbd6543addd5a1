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
            public Behaviour animation;
        }

        public Controls controls = new Controls();

        /// <summary>
        /// Lines up the modifiers shown under the main objective: the box shows the width they take.
        /// </summary>
        private void ReconstructModifierList(global::Mission.ObjectiveContainer _mainObjective)
        {
            // Reposition runs first so Size holds the laid-out modifiers. Reading the width before
            // it gives the previous layout's width.
            ModifiersChildContainer.Reposition();
            ModifiersChildContainer.DisplayedWidth = ModifiersChildContainer.Size.x;
        }
    }
}
