/*
 * Keeps an entity's position and rotation while no game object shows it, and passes them to the
 * game object's transform while one does. AttachGameObject links the entity and its wrapper both
 * ways, parents the object, applies the stored pose and attaches each logic component.
 * DetachGameObject saves the live pose back, detaches the components and drops both links, so a
 * later attach puts a new object where the old one was left.
 */
using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// An entity shown by a game object, which its wrapper component ties to it
    /// </summary>
    public class GameObjectEntity : Entity, IUnityComponentCacheCarrier, IGameObjectEntity
    {
        /// <summary>
        /// The pose used while detached; rotation starts at identity so an entity never given a
        /// rotation still has a valid one.
        /// </summary>
        private Vector3 m_position;
        private Quaternion m_rotation = Quaternion.identity;

        public UnityComponentCache UnityComponentCache { get; protected set; }

        public GameObject GameObject { get; private set; }

        public Transform GameObjectParent { get; set; }

        public EntityWrapperComponent Wrapper { get; private set; }

        public bool IsAttached { get { return Wrapper != null; } }

        /// <summary>
        /// While attached, reads come from the transform; the setter also stores the value so a
        /// pose set before attaching is applied on attach.
        /// </summary>
        public Vector3 Position
        {
            get { return GameObject != null ? GameObject.transform.position : m_position; }
            set { m_position = value; if (GameObject != null) GameObject.transform.position = value; }
        }

        public Quaternion Rotation
        {
            get { return GameObject != null ? GameObject.transform.rotation : m_rotation; }
            set { m_rotation = value; if (GameObject != null) GameObject.transform.rotation = value; }
        }

        public void AttachGameObject(EntityWrapperComponent _wrapperComponent)
        {
            Wrapper = _wrapperComponent;
            GameObject = _wrapperComponent.gameObject;
            _wrapperComponent.Entity = this;
            // Parenting comes before the pose, and the pose is set in world space, so the object
            // lands at the stored pose whatever its parent.
            if (GameObjectParent != null)
            {
                GameObject.transform.parent = GameObjectParent;
            }
            GameObject.transform.position = m_position;
            GameObject.transform.rotation = m_rotation;
            foreach (IComponent component in LogicComponents)
            {
                component.Attach(_wrapperComponent);
            }
        }

        public bool DetachGameObject()
        {
            // Detaching twice returns false and leaves the stored pose unchanged.
            if (!IsAttached)
            {
                return false;
            }
            // The live pose must be read before GameObject is cleared.
            m_position = GameObject.transform.position;
            m_rotation = GameObject.transform.rotation;
            foreach (IComponent component in LogicComponents)
            {
                component.Detach();
            }
            Wrapper = null;
            GameObject = null;
            return true;
        }
    }
}
