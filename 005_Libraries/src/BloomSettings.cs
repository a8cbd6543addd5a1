/// <summary>
/// The settings of the bloom image effect, as BloomSettingsInterface names them.
/// </summary>
public class BloomSettings
{
    /// <summary>
    /// The class holds only these enums and no settings values of its own.
    /// </summary>
    public enum Resolution
    {
        Low,
        High
    }

    public enum DownsampleType
    {
        Fast,
        Standard
    }

    public enum BlurType
    {
        Standard,
        Sgx
    }

    public enum Order
    {
        BloomFirst,
        BlurFirst
    }
}
