/*
 * Ranged attack steps: StartAim 1, then ReleaseArrow 2; Invalid is 0.
 */
namespace Assets.Scripts.Animation
{
    public enum AttackRangeType
    {
        Invalid = 0,
        StartAim = 1,
        ReleaseArrow = 2
    }
}
