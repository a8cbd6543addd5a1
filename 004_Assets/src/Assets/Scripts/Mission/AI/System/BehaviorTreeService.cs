/*
 * Process-wide singleton that keeps behavior tree holders keyed by string and delegate holders
 * keyed by tree category.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Helper;
using SharedBaseLib.Core;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.AI.System
{
    /// <summary>
    /// contains a collection of loaded BehaviorTrees as IBehaviorTreeHolders
    /// </summary>
    public class BehaviorTreeService : Singleton<BehaviorTreeService>
    {
        #region MEMBERS

        private const int MaxTreeCategoryCount = 3;
        private const int MaxTreeTypeCount = 20;

        private BBDictionary<string, IBehaviorTreeHolder> m_behaviorTrees
                    = new BBDictionary<string, IBehaviorTreeHolder>();

        private BBDictionary<BehaviorTreeCategory, IDelegateHolder> m_delegateHolder
                    = new BBDictionary<BehaviorTreeCategory, IDelegateHolder>();

        #endregion // MEMBERS

        #region PUBLIC

        /// <summary>
        /// Constructor.
        /// </summary>
        public BehaviorTreeService()
        {
        }

        /// <summary>
        /// Empties both maps, so later lookups find nothing until entries are added again.
        /// </summary>
        public void Clear()
        {
            m_behaviorTrees.Clear();
            m_delegateHolder.Clear();
        }

        #endregion // PUBLIC
    }
}
