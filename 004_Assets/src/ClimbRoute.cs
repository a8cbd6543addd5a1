/// <summary>
/// A climbing route: the entries (holds) a climbing character goes along.
/// </summary>
public class ClimbRoute
{
}
