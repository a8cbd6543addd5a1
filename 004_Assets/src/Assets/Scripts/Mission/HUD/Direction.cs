/*
 * Single-bit screen directions that ScreenAnchor combines. Middle is the horizontal middle and
 * Center the vertical one.
 */
using System;

namespace Assets.Scripts.Mission.HUD
{
    [Flags]
    public enum Direction
    {
        Top = 0x01,
        Bottom = 0x02,
        Left = 0x04,
        Right = 0x08,
        Middle = 0x10,
        Center = 0x20
    }
}
