using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// The highlight effect behaviour on the game object that a <see cref="Highlight"/> configures.
    /// </summary>
    public class HighlightBehaviour : MonoBehaviour
    {
    }
}
