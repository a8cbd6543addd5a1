namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The global tunables the character definitions read (the warning before an attack), made once by <see cref="Initialize"/>.
    /// </summary>
    public class DefinitionPine
    {
        private static DefinitionPine s_Instance;

        private CharacterStateID m_WarnBeforeAttackStateImpactType = CharacterStateID.WarnBeforeAttack;
        private float m_AttackPreWarningTime;

        public static DefinitionPine Instance
        {
            get { return s_Instance; }
        }

        public static void Initialize()
        {
            if (s_Instance == null)
            {
                s_Instance = new DefinitionPine();
            }
        }

        /// <summary>
        /// The character state whose impact the warning before an attack modifies.
        /// </summary>
        public CharacterStateID WarnBeforeAttackStateImpactType
        {
            get { return m_WarnBeforeAttackStateImpactType; }
            set { m_WarnBeforeAttackStateImpactType = value; }
        }

        /// <summary>
        /// Seconds an enemy warns before it attacks.
        /// </summary>
        public float AttackPreWarningTime
        {
            get { return m_AttackPreWarningTime; }
            set { m_AttackPreWarningTime = value; }
        }
    }
}
