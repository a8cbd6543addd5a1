using UnityEngine;

namespace SolraDor.Debug.UI
{
    /// <summary>
    /// A page of the debug menu: opened, drawn each time the menu shows it, and its changes applied.
    /// </summary>
    public abstract class DebugMenuItem : MonoBehaviour
    {
        /// <summary>Called when the page is opened.</summary>
        public virtual void OnOpen()
        {
        }

        /// <summary>Draws the page's entries.</summary>
        public virtual void OnMenu()
        {
        }

        /// <summary>Applies what was changed on the page.</summary>
        public virtual void OnApply()
        {
        }
    }
}
