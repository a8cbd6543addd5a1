namespace Assets.Scripts.Network.Error
{
    /// <summary>
    /// Outcome of a network or loading step.
    /// </summary>
    public enum ErrorState
    {
        Success,
        Failure
    }
}
