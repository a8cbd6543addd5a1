using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A level object the camera knows about, carried by its game object.
    /// </summary>
    public class EntityBase : MonoBehaviour
    {
        /// <summary> The game object the entity is on. </summary>
        public GameObject GameObject
        {
            get { return gameObject; }
        }
    }
}
