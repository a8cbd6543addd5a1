/*
 * Base for objects that own one behavior tree, built from a text asset under Resources, together
 * with the delegate holder whose actions and conditions the tree calls. Subclasses implement Init
 * by calling InitInternal. After that, each UpdateTurn runs one turn of the tree on the runtime
 * data passed in.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;

namespace Assets.Scripts.Mission.AI.Helper
{
    public abstract class AbstractTreeHolder :
        IBehaviorTreeHolder, SolraDor.Mission.Ai.IAIUpdateable
    {
        #region MEMBERS

        /// <summary>
        /// Set by InitInternal and cleared after the first UpdateTurn, so the tree sees the
        /// first-turn flag once per initialization.
        /// </summary>
        private bool m_firstTurnUpdate;

        #endregion // MEMBERS

        #region PROPERTIES

        public BehaviorTree BehaviorTree
        {
            private set;
            get;
        }

        public IDelegateHolder DelegateHolder
        {
            private set;
            get;
        }

        #endregion // PROPERTIES

        public abstract void Init(IDelegateHolder _delegateHolder, string _assetPath);

        /// <summary>
        /// Reads the tree of the asset (a TextAsset under Resources) with the delegate holder's actions and conditions;
        /// its first turn attaches it.
        /// </summary>
        protected void InitInternal(IDelegateHolder _delegateHolder, string _assetPath, int _preStartActionIndex)
        {
            DelegateHolder = _delegateHolder;
            BehaviorTree = new BehaviorTree();
            // Resources.Load returns null when no TextAsset exists at the path, and the tree is
            // initialized with that null.
            BehaviorTree.Init(_delegateHolder, UnityEngine.Resources.Load<UnityEngine.TextAsset>(_assetPath), _preStartActionIndex);
            m_firstTurnUpdate = true;
        }

        #region PUBLIC

        /// <summary>
        /// Proceeds one turn-loop.
        /// </summary>
        public virtual void UpdateTurn(ITreeRuntimeData _runtimeData)
        { 
            // Calling this before InitInternal would fail, since BehaviorTree is still null.
            BehaviorTree.UpdateTurn(_runtimeData, m_firstTurnUpdate);

            m_firstTurnUpdate = false;
        }

        #endregion // PUBLIC

        #region IAIUpdateable

        #endregion // IAIUpdateable
    }
}
