namespace AcierProtocol
{
    /// <summary>The assassin data as the inventory screen names it: the armour class of the equipment it shows.</summary>
    public static class AssassinData
    {
        public enum EAssassinClass
        {
            EARM_Heavy,
        }
    }
}
