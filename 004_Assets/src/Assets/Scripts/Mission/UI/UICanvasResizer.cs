using SolraDor.Utils;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// Fits the UI to the screen through the camera that draws it.
    /// </summary>
    public class UICanvasResizer : Singleton<UICanvasResizer>
    {
        /// <summary>
        /// The camera drawing the UI.
        /// </summary>
        public UnityEngine.Camera UiCamera { get; set; }
    }
}
