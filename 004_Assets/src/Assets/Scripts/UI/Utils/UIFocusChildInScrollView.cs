using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Scroll view helper that the wrap contents and the shop's category scroller keep a reference to.
    /// </summary>
    public class UIFocusChildInScrollView : MonoBehaviour
    {
    }
}
