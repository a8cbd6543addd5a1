namespace AcierProtocol
{
    /// <summary>
    /// An assassin's body: the one its class wears.
    /// </summary>
    public class AssassinBody
    {
        private readonly Assassin.EClassTypeId m_classTypeId;

        public AssassinBody(Assassin.EClassTypeId _classTypeId)
        {
            m_classTypeId = _classTypeId;
        }

        /// <summary>The name of the body's portrait seen from the front: its class.</summary>
        public string Forward
        {
            // This gives the member's name, e.g. "Berserker". A value that no member names gives
            // its number as text.
            get { return m_classTypeId.ToString(); }
        }
    }
}
