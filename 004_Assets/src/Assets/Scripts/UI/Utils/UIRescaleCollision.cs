using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Keeps a widget's collider scaled to the widget; extended buttons add it when asked to.
    /// </summary>
    public class UIRescaleCollision : MonoBehaviour
    {
    }
}
