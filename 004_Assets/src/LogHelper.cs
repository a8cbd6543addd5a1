/// <summary>
/// Codes the game's log tags its errors with.
/// </summary>
public static class LogHelper
{
    /// <summary> The code of errors a programmer must look at (misuse of a manager, an unexpected state). </summary>
    public const int ErrCodePowerfulCode = 1;
}
