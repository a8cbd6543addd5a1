/*
 * A turn-updated component that takes part in a dynamic octree: it exposes a center point, a
 * radius, the octree cell it sits in and the entity's renderers. Registration, attach, detach and
 * turn updates pass straight to the base class.
 */
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class SpacialEntity : TurnUpdateableComponent, IOctreeDynamicEntity
    {
        private const float c_Radius = 0.25f;

        private readonly GameObjectEntity m_gameobjectEntity;

        private float m_radius;
        private bool m_IsDirty = false;

        private OctreeDynamic m_CurrentCell;
        private Renderer[] m_Renderers;

        public override void OnRegistered()
        {
            base.OnRegistered();
        }

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
            base.Attach(_wrapperComponent);
        }

        public override void Detach()
        {
            base.Detach();
        }

        /// <summary>
        /// Determines whether the entity wrapper has to run an update
        /// </summary>
        public bool IsDirty
        {
            set
            {
            }
        }

        public override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
        }

        #region Properties

        // Used as position for octree purposes
        /// <summary>
        /// Returns the center point
        /// </summary>
        public Vector3 Center { private set; get; }

        /// <summary>
        /// Reads m_radius, which is kept separate from the c_Radius constant.
        /// </summary>
        public float Radius { get { return m_radius; } }

        public OctreeDynamic CurrentCell
        {
            get { return m_CurrentCell; }
            set
            {
            }
        }

        public Renderer[] Renderers
        {
            get { return m_Renderers; }
            // Internal setter: only code in this assembly can replace the renderer array, and the
            // array is stored as given, not copied.
            internal set { m_Renderers = value; }
        }
        #endregion
    }
}
