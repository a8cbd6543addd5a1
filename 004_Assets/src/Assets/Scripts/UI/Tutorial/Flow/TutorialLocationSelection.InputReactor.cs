using System.Collections.Generic;

namespace Assets.Scripts.UI.Tutorial.Flow
{
    public partial class TutorialLocationSelection
    {
        /// <summary>
        /// A hold of the flow on the location map's input (the big map and the small one): taken when the flow
        /// activates, given back with Release when it deactivates.
        /// </summary>
        private class UIInputReactor
        {
            private static readonly List<UIInputReactor> s_held = new List<UIInputReactor>();

            public UIInputReactor()
            {
                s_held.Add(this);
            }

            /// <summary>Whether a location flow holds the map's input.</summary>
            public static bool AnyHeld
            {
                get { return s_held.Count > 0; }
            }

            public void Release()
            {
                s_held.Remove(this);
            }
        }
    }
}
