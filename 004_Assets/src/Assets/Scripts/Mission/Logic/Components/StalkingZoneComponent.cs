/*
 * Component for a stalking zone that keeps a list of sphere colliders, a radius scale, a center
 * point and a map from entity id to an unsigned value. OnCollisionEnter and OnCollisionExit each
 * take the id of an entity.
 */
using UnityEngine;
using SharedBaseLib.Core;


namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Component which manages the states of a stalking zone
    /// </summary>
    public class StalkingZoneComponent : Component
    {
        private readonly float m_ColliderRadiusScale;
        private BBDictionary<EntityId, uint> m_CurrentCollisions;
        private BBList<SphereCollider> m_Colliders;

        #region properties
        /// <summary>
        /// Settable only from inside this class.
        /// </summary>
        public Vector3 Center { private set; get; }
        #endregion

        private void InitializeColliders()
        {
        }

        private void UninitializeColliders()
        {
        }

        public override void OnActivate()
        {
            base.OnActivate();
        }

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
            base.Attach(_wrapperComponent);
        }

        public override void Detach()
        {
            base.Detach();
        }

        public void OnCollisionEnter(EntityId _id)
        {
        }

        public void OnCollisionExit(EntityId _id) 
        {
        }
    }
}
