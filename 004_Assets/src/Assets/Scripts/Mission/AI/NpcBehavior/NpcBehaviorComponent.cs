/*
 * Base for NPC behavior parts such as the knowledge objects. It stores the tree holder given at
 * construction and the runtime data of the NPC handed in by Prepare, and offers movement helpers
 * that act on that NPC. Because the runtime data only arrives through Prepare, MoveTo needs a
 * Prepare call first. The nested BaseRuntimeData bundles the NPC's runtime data with the
 * character's target approacher and dummy path.
 */
using Assets.Scripts.Mission.Motion;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.NpcBehavior
{
    public class NpcBehaviorComponent
    {
        #region MEMBERS

        private NpcTreeHolder m_npcTreeHolder;
        private NpcRuntimeData m_npcRuntimeData;

        #endregion // MEMBERS

        #region PROPERTIES

        protected NpcTreeHolder NpcTreeHolder
        {
            private set
            {
                m_npcTreeHolder = value;
            }
            get
            {
                return m_npcTreeHolder;
            }
        }

        protected NpcRuntimeData NpcRuntimeData
        {
            private set
            {
                m_npcRuntimeData = value;
            }
            get
            {
                return m_npcRuntimeData;
            }
        }

        #endregion // PROPERTIES

        #region PRIVATE

        #endregion // PRIVATE

        #region CONSTRUCTION

        /// <summary>
        /// Constructor.
        /// </summary>
        protected NpcBehaviorComponent(NpcTreeHolder _npcTreeHolder)
        {
            NpcTreeHolder = _npcTreeHolder;
        }

        #endregion // CONSTRUCTION

        #region PUBLIC

        /// <summary>
        /// Replaced on every call, so the component always acts on the NPC of the latest Prepare.
        /// </summary>
        public virtual void Prepare(NpcRuntimeData _runtimeData)
        {
            NpcRuntimeData = _runtimeData;
        }

        /// <summary>
        /// The NPC goes to the position at the speed, along a path of the nav mesh (its move task takes the new path).
        /// </summary>
        protected void MoveTo(Vector3 _position, float _speed)
        {
            Assets.Scripts.Mission.Logic.Entities.NpcCharacter npc = NpcRuntimeData.NpcCharacter;
            Assets.Scripts.Animation.AnimationController animator = npc.GameAnimator;
            NavMeshPath path = new NavMeshPath();
            // Nothing moves when the character has no animator, or when no nav mesh path from its
            // current position to the target can be calculated.
            if (animator == null || !NavMesh.CalculatePath(npc.Position, _position, NavMesh.AllAreas, path))
            {
                return;
            }
            // The move task goes on the base animation layer with the calculated path.
            Assets.Scripts.Animation.Tasks.AnimationTaskManagerExtensions.CreateAnimationTaskMoveTo(animator.AnimationTasks(AnimationTaskManager.ELayer.Base), path, _speed);
        }

        /// <summary>
        /// The NPC stops where it is.
        /// </summary>
        protected void StopMoving()
        {
            // Without runtime data or an animator there is no agent, and the call does nothing.
            Assets.Scripts.Animation.AnimationController animator = NpcRuntimeData != null ? NpcRuntimeData.NpcCharacter.GameAnimator : null;
            NavMeshAgent agent = animator != null ? animator.GetComponent<NavMeshAgent>() : null;
            if (agent != null)
            {
                agent.ResetPath();
            }
        }

        #endregion // PUBLIC

        public class BaseRuntimeData
        {
            #region PROPERTIES

            public NpcRuntimeData NpcRuntimeData
            {
                private set;
                get;
            }

            public TargetApproacher TargetApproacher
            {
                private set;
                get;
            }

            public NavMeshPath DummyPath
            {
                private set;
                get;
            }

            #endregion // PROPERTIES

            #region CONSTRUCTION

            /// <summary>
            /// Constructor.
            /// </summary>
            public BaseRuntimeData(NpcRuntimeData _npcRuntimeData)
            {
                // The approacher and dummy path are read from the character once, here, so the
                // runtime data's NpcCharacter must already be set.
                NpcRuntimeData = _npcRuntimeData;
                TargetApproacher = _npcRuntimeData.NpcCharacter.TargetApproacher;
                DummyPath = _npcRuntimeData.NpcCharacter.DummyPath;
            }

            #endregion // CONSCTRUCTION
        }
    }
}
