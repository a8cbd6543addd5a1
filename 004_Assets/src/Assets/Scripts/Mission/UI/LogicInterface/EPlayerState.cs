/*
 * Player states the UI can tell apart, from Undefined (0) through combat, hiding and interaction
 * states.
 */
namespace Assets.Scripts.Mission.UI.LogicInterface
{
    public enum EPlayerState
    {
        Undefined,
        Roaming,
        Combat,
        HidingInHaystack,
        HidingOnBench,
        HidingInPatrol,
        NpcInteraction,
        ObjectInteraction,
        BeingChased,
        Assassination,
        Parcour,
        HidingInRooftopGarden
    }
}
