namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    ///     Stats of a character that detects others
    /// </summary>
    public interface ICharacterDetectionStats : IEntityStats
    {
    }
}
