using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The behaviour on a character's game object that plays its named effects
    /// </summary>
    public class EffectController : MonoBehaviour
    {
    }
}
