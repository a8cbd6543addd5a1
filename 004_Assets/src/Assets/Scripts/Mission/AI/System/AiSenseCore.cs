using SolraDor.Utils;

namespace Assets.Scripts.Mission.AI.System
{
    /// <summary>
    /// The core of the NPC senses and AI updates; holds the AI manager.
    /// </summary>
    public class AiSenseCore : Singleton<AiSenseCore>
    {
        #region MEMBERS

        /// <summary>
        /// The one AI manager, reached through the singleton's instance.
        /// </summary>
        private readonly AiManager m_aiManager = new AiManager();

        #endregion // MEMBERS

        #region PROPERTIES

        public AiManager AiManager
        {
            get { return m_aiManager; }
        }

        #endregion // PROPERTIES
    }
}
