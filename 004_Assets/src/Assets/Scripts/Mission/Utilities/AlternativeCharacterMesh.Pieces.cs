namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// The pieces the disguise body wears: a piece changes when the avatar's configuration names another one than
    /// the body wears (the body then wears the configured one).
    /// </summary>
    public partial class AlternativeCharacterMesh
    {
        /// <summary>
        /// The pieces start null, so the first configuration naming a non-null piece always counts
        /// as a change.
        /// </summary>
        private string m_cloakPiece;
        private string m_coifPiece;
        private string m_clothesPiece;

        /// <summary>
        /// Each check stores the configured piece when it reports a change, so a second call with
        /// the same configuration returns false. A null configuration or a null section reports no
        /// change and keeps the stored piece.
        /// </summary>
        private bool _CloakChanged(HumanoidCustomisationConfigElement _config)
        {
            if (_config == null || _config.Cloak == null || _config.Cloak.CloakPiece == m_cloakPiece)
            {
                return false;
            }
            m_cloakPiece = _config.Cloak.CloakPiece;
            return true;
        }

        private bool _CoifChanged(HumanoidCustomisationConfigElement _config)
        {
            if (_config == null || _config.Coif == null || _config.Coif.CoifPiece == m_coifPiece)
            {
                return false;
            }
            m_coifPiece = _config.Coif.CoifPiece;
            return true;
        }

        private bool _ClothesChanged(HumanoidCustomisationConfigElement _config)
        {
            if (_config == null || _config.Clothes == null || _config.Clothes.Clothes == m_clothesPiece)
            {
                return false;
            }
            m_clothesPiece = _config.Clothes.Clothes;
            return true;
        }
    }
}
