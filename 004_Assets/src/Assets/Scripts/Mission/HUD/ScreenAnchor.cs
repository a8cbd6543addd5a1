/*
 * Nine anchors. Each is one vertical Direction bit OR'd with one horizontal bit, so the two axes
 * can be tested separately.
 */
namespace Assets.Scripts.Mission.HUD
{
    public enum ScreenAnchor
    {
        /// <summary>
        /// Example: TopLeft is 0x01 | 0x04 = 5, and CenterRight is 0x20 | 0x08 = 40.
        /// </summary>
        TopLeft = (int)(Direction.Top | Direction.Left),
        TopMiddle = (int)(Direction.Top | Direction.Middle),
        TopRight = (int)(Direction.Top | Direction.Right),
        BottomLeft = (int)(Direction.Bottom | Direction.Left),
        BottomMiddle = (int)(Direction.Bottom | Direction.Middle),
        BottomRight = (int)(Direction.Bottom | Direction.Right),
        CenterLeft = (int)(Direction.Center | Direction.Left),
        CenterMiddle = (int)(Direction.Center | Direction.Middle),
        CenterRight = (int)(Direction.Center | Direction.Right)
    }
}
