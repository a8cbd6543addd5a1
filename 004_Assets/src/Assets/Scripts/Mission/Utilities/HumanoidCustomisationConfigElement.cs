using Database;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// The customisation of a humanoid avatar, an entry of the game database: its character mesh and the pieces
    /// of its cloak, coif and clothes.
    /// </summary>
    public class HumanoidCustomisationConfigElement : DBEntry
    {
        public class CloakConfig
        {
            public string CloakPiece { get; set; }
        }

        public class CoifConfig
        {
            public string CoifPiece { get; set; }
        }

        public class ClothesConfig
        {
            public string Clothes { get; set; }
        }

        public string CharacterMesh { get; set; }

        public CloakConfig Cloak { get; set; }

        public CoifConfig Coif { get; set; }

        public ClothesConfig Clothes { get; set; }
    }
}
