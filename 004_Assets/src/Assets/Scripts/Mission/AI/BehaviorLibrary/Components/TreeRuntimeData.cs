using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
    /// <summary>
    /// base class for data that IBehaviorTree's hold during runtime
    /// </summary>
    public class TreeRuntimeData : ITreeRuntimeData
    {
        #region MEMBERS

        /// <summary>
        /// All three collections are null until Init runs. After that, Dispose only empties them,
        /// so they are reused.
        /// </summary>
        private BBList<BehaviorComponent> m_lastTicked;
        private BBHashSet<BehaviorComponent> m_lastTickedSet;
        private BBDictionary<BehaviorComponent, IBehaviorRuntimeData> m_behaviorRuntimeData;

        #endregion // MEMBERS

        #region PROPERTIES

        /// <summary>
        /// the set of the last behaviors ticked at the current turn of the IBehaviorTree 
        /// this is set by the holding IBehaviorTree after a turn update
        /// </summary>
        public BBList<BehaviorComponent> LastTicked
        {
            get { return m_lastTicked; }
            set
            {
                m_lastTicked = value;
            }
        }

        /// <summary>
        /// a set-based version of our lastTicked for fast element search
        /// </summary>
        public BBHashSet<BehaviorComponent> LastTickedSet
        {
            private set
            {
                m_lastTickedSet = value;
            }
            get
            {
                return m_lastTickedSet;
            }
        }

        /// <summary>
        /// our runtime data association for IBehaviorTrees
        /// </summary>
        private BBDictionary<BehaviorComponent, IBehaviorRuntimeData> BehaviorRuntimeData
        {
            // Only Init assigns this; it is read through the field.
            set
            {
                m_behaviorRuntimeData = value;
            }
        }

        #endregion // PROPERTIES

        #region PUBLIC

        /// <summary>
        /// Constructor
        /// </summary>
        public TreeRuntimeData()
        {

        }

        /// <summary>
        /// initializes all of the IBehaviorTree's runtime data reset structures etc.
        /// </summary>
        public virtual void Init()
        {
            // Each call replaces all three collections, dropping anything held before.
            LastTicked = new BBList<BehaviorComponent>();
            LastTickedSet = new BBHashSet<BehaviorComponent>();
            BehaviorRuntimeData = new BBDictionary<BehaviorComponent, IBehaviorRuntimeData>();
        }

        /// <summary>
        /// free and clear to make is ready for recycling
        /// </summary>
        public virtual void Dispose()
        {
            // The null checks make Dispose a no-op on data that Init never set up.
            if (m_lastTicked != null)
            {
                m_lastTicked.Clear();
            }
            if (m_lastTickedSet != null)
            {
                m_lastTickedSet.Clear();
            }
            if (m_behaviorRuntimeData != null)
            {
                m_behaviorRuntimeData.Clear();
            }
        }

        /// <summary>
        /// the runtime data associated with the given behavior (made on its first request)
        /// </summary>
        public IBehaviorRuntimeData RequestBehaviorRuntimeData(BehaviorComponent _component)
        {
            // On first use this sets up all collections, not only the dictionary.
            if (m_behaviorRuntimeData == null)
            {
                Init();
            }
            IBehaviorRuntimeData runtimeData;
            // Each behavior gets exactly one entry: the first request creates it, and later
            // requests return the same object until Dispose empties the dictionary.
            if (!m_behaviorRuntimeData.TryGetValue(_component, out runtimeData))
            {
                runtimeData = new BehaviorRuntimeData.SimpleRuntimeData();
                m_behaviorRuntimeData[_component] = runtimeData;
            }
            return runtimeData;
        }

        #endregion // PUBLIC
    }
}
