/// <summary>
/// An entry (hold) of a climbing route, which the climb matches the character's hands to.
/// </summary>
public class ClimbRouteEntry
{
}
