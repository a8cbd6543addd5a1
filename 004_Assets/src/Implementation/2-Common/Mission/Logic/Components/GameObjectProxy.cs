using Ragdoll;
using UnityEngine;
using Assets.Scripts.Mission.Internal;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Data;
using Core.Tracing;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Space;
using IFacebook.WildernessLab.FacebookGames.Game;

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
