/*
 * Names four options for where a route iteration starts.
 */
namespace SharedDataLib.Mission.Enums
{
    public enum ERouteIterationStart
    {
        Reset,
        Up,
        Nearest,
        NearestUp,
    }
}
