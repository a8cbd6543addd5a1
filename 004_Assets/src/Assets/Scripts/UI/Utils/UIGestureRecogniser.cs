using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Recognises the gestures made on its widget (swipes of the assassin containers).
    /// </summary>
    public class UIGestureRecogniser : MonoBehaviour
    {
    }
}
