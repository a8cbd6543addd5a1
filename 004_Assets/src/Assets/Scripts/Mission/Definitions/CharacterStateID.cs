namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// Character states the definitions attach stat bonuses to.
    /// </summary>
    public enum CharacterStateID
    {
        Invalid,
        WarnBeforeAttack,
    }
}
