/*
 * Component that implements ITransformProxy with write-only Position, Rotation and Scale
 * properties, and overrides Component's Attach and Detach for the wrapper component it is attached
 * to.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Definitions;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class GameObjectProxy : Component, ITransformProxy
    {
        private bool m_attached;

        #region ITransformProxy

        public Vector3 Position { set {  } }

        public Quaternion Rotation { set {  } }

        public Vector3 Scale { set {  } }

        #endregion

        #region Component

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
        }

        public override void Detach()
        {
        }

        #endregion
    }
}
