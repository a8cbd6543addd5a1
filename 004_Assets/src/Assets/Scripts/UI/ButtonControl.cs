using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// A button of a screen's generated controls: its game object and its uGUI button.
    /// </summary>
    [System.Serializable]
    public class ButtonControl
    {
        public GameObject gameObject;

        public UnityEngine.UI.Button ButtonComponent;

        /// <summary>
        /// Whether the button's game object is shown.
        /// </summary>
        public bool GetActive()
        {
            return gameObject != null && gameObject.activeSelf;
        }
    }
}
