using System.Collections.Generic;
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

        /// <summary> The physics layer of the entity's game object. </summary>
        public PhysicsLayer PhysicsLayer
        {
            get { return (PhysicsLayer)gameObject.layer; }
        }

        protected virtual void OnEnable()
        {
            EntityManager manager = EntityManager.Instance;
            if (manager != null)
            {
                List<EntityBase> entities;
                if (!manager.EntitiesPerPhysicsLayer.TryGetValue(PhysicsLayer, out entities))
                {
                    entities = new List<EntityBase>();
                    manager.EntitiesPerPhysicsLayer[PhysicsLayer] = entities;
                }
                entities.Add(this);
            }
        }

        protected virtual void OnDisable()
        {
            EntityManager manager = EntityManager.Instance;
            List<EntityBase> entities;
            if (manager != null && manager.EntitiesPerPhysicsLayer.TryGetValue(PhysicsLayer, out entities))
            {
                entities.Remove(this);
            }
        }
    }
}
