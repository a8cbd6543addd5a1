using Database;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// The colour variations that items give an avatar.
    /// </summary>
    public static class ColorData
    {
        public interface IColorDefinition
        {
            /// <summary>The colour set the variation applies.</summary>
            GameID ColorDef { get; }
        }

        /// <summary>
        /// A colour variation: a database entry naming the colour set it applies.
        /// </summary>
        public class ColorVariation : DBEntry, IColorDefinition
        {
            private GameID m_ColorDef;

            public GameID ColorDef
            {
                get { return m_ColorDef; }
                set { m_ColorDef = value; }
            }

            public override void Serialize(SharedBaseLib.Serialization.DataSerializerBase _s)
            {
                base.Serialize(_s);
                _s.Serialize(ref m_ColorDef);
            }
        }
    }
}
