/// <summary>
/// Get/set contract for bloom parameters: size, resolution, iteration count, and BloomSettings
/// downsample, blur and ordering choices.
/// </summary>
public interface BloomSettingsInterface
{
    float Size { get; set; }
    BloomSettings.Resolution BloomResolution { get; set; }
    int Iterations { get; set; }
    BloomSettings.DownsampleType Downsample { get; set; }
    BloomSettings.BlurType Blur { get; set; }
    BloomSettings.Order Ordering { get; set; }
}
