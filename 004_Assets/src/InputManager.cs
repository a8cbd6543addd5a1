/// <summary>
/// The codes of the gamepad's inputs.
/// </summary>
public static class InputManager
{
    /// <summary> The code of the R2 trigger (button 7), emulated. </summary>
    public const int R2Emu = 7;
}
