using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// A screen of the mission's UI: the root of its widgets.
    /// </summary>
    public class UIScreenBase : MonoBehaviour
    {
        /// <summary>
        /// Warns of each sprite of the screen that has no atlas to draw from.
        /// </summary>
        public void ValidateAtlases()
        {
            foreach (UISprite sprite in GetComponentsInChildren<UISprite>(true))
            {
                if (sprite.atlas == null)
                {
                    Debug.LogWarning(name + ": sprite " + sprite.name + " has no atlas");
                }
            }
        }
    }
}
