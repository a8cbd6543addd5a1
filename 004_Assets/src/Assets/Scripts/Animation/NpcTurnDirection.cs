/*
 * Turn angles for NPCs, numbered out of angle order: Cw180 is 0, Cw90 is 1 and Cw45 is 2.
 */
namespace Assets.Scripts.Animation
{
    public enum NpcTurnDirection
    {
        Invalid = -1,
        Cw45 = 2,
        Cw90 = 1,
        Cw135 = 6,
        Cw180 = 0,
        Ccw180 = 5,
        Ccw135 = 7,
        Ccw90 = 4,
        Ccw45 = 3
    }
}
