// Stand-in for Unity's UnityEngine.AnimatorStateInfo: the state an Animator is in.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        private readonly int m_hash;
        private readonly float m_normalizedTime;
        private readonly float m_length;
        private readonly float m_speed;

        internal AnimatorStateInfo(int hash, float normalizedTime, float length, float speed)
        {
            m_hash = hash;
            m_normalizedTime = normalizedTime;
            m_length = length;
            m_speed = speed;
        }

        public bool IsName(string name)
        {
            return Animator.StringToHash(name) == m_hash || Animator.StringToHash("Base Layer." + name) == m_hash;
        }

        public bool IsTag(string tag) { return false; }
        /// <summary>
        /// These three hashes share one stored value in this stub, whereas Unity hashes the full
        /// path and the short name apart.
        /// </summary>
        public int fullPathHash { get { return m_hash; } }
        public int nameHash { get { return m_hash; } }
        public int shortNameHash { get { return m_hash; } }
        public float normalizedTime { get { return m_normalizedTime; } }
        public float length { get { return m_length; } }
        public float speed { get { return m_speed; } }
        public float speedMultiplier { get { return 1f; } }
        public int tagHash { get { return 0; } }
        public bool loop { get { return false; } }
    }
}
