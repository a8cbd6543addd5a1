/*
 * Continuous notoriety sources from hiding or being unseen; HidingInStalkingZone is 0.
 */
namespace Assets.Scripts.Mission.Logic
{
    public enum ENotorietyGameContinuous
    {
        HidingInStalkingZone,
        HidingInObject,
        HidingInPatrol,
        Unseen
    }
}
