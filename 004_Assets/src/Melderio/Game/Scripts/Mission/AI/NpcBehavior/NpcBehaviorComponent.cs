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

        public virtual void Prepare(NpcRuntimeData _runtimeData)
        {
            NpcRuntimeData = _runtimeData;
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
                NpcRuntimeData = _npcRuntimeData;
                TargetApproacher = _npcRuntimeData.NpcCharacter.TargetApproacher;
                DummyPath = _npcRuntimeData.NpcCharacter.DummyPath;
            }

            #endregion // CONSCTRUCTION
        }
    }
}
