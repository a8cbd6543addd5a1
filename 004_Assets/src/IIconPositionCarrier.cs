/// <summary>
/// A logic component whose position an in-game icon (IconAttachment) follows.
/// </summary>
public interface IIconPositionCarrier
{
}
