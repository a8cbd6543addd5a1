using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The definitions of the tracked stats, by name.
    /// </summary>
    public class StatManager
    {
        private static StatManager s_instance;

        private readonly Dictionary<string, StatDef> m_statDefs = new Dictionary<string, StatDef>();

        public static StatManager Get
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new StatManager();
                }
                return s_instance;
            }
        }

        /// <summary>
        /// The definition of the stat of that name (made on first request).
        /// </summary>
        public StatDef GetStatDef(string _name)
        {
            StatDef statDef;
            if (!m_statDefs.TryGetValue(_name, out statDef))
            {
                statDef = new StatDef(_name);
                m_statDefs.Add(_name, statDef);
            }
            return statDef;
        }
    }
}
