using UnityEngine;

namespace Assets.Scripts.Mission.Logic.CharacterPooling
{
    /// <summary>
    /// Fades a pooled character's game object in when it is shown and out before it goes back to the pool
    /// </summary>
    public class CharacterFade : MonoBehaviour
    {
    }
}
