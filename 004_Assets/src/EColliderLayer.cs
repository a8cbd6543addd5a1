/// <summary>
/// The physics layers of the colliders the characters walk and climb on (Unity user layers start at 8).
/// </summary>
public enum EColliderLayer
{
    Default = 0,
    RoofTile = 8,
    BlackBox = 9,
    /// <summary>
    /// A layer mask for one of these is 1 &lt;&lt; value, e.g. MovingTile gives 1024.
    /// </summary>
    MovingTile = 10
}
