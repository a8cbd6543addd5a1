using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Values common to the mission logic, by key, and the modes the logic runs in.
    /// </summary>
    public class CommonData
    {
        /// <summary>
        /// The index of the mesh set of a disguised assassin (dressed as a guard).
        /// </summary>
        public const string S_KEY_ASSASSIN_GUARD_MESH_INDEX = "AssassinGuardMeshIndex";

        private static CommonData s_Instance;

        private readonly Dictionary<string, int> m_Values = new Dictionary<string, int>();

        public static CommonData Instance
        {
            get { return s_Instance ?? (s_Instance = new CommonData()); }
        }

        /// <summary>
        /// The value of <paramref name="_key"/>, or <paramref name="_default"/> when it has none.
        /// </summary>
        public int this[string _key, int _default]
        {
            get
            {
                int value;
                return m_Values.TryGetValue(_key, out value) ? value : _default;
            }
            set
            {
                m_Values[_key] = value;
            }
        }

        /// <summary>
        /// Whether the logic reports what makes the player noticed (readability profiling).
        /// </summary>
        public bool IsReadabilityProfilingModeActive { get; set; }
    }
}
