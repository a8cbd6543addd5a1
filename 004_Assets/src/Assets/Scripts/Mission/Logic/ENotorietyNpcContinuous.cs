/*
 * Continuous notoriety sources: walking or running under low or high awareness, a restricted area,
 * or combat.
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum ENotorietyNpcContinuous
    {
        WalkInAwarenessLow,
        RunInAwarenessLow,
        WalkInAwarenessHigh,
        RunInAwarenessHigh,
        RestrictedArea,
        Combat
    }
}
