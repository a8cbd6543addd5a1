namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Whether the place the player is in is lit (seen) or not.
    /// </summary>
    public enum EStealthZoneType : uint
    {
        LIT,
        UNLIT
    }
}
