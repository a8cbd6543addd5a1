using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Whether the assassin is stalking in a stalking zone.
    /// </summary>
    public class PlayerStalkingZone : StateMachineBase<AssassinCharacter, PlayerStalkingZone>
    {
        public PlayerStalkingZone()
        {
            AddState(EStateType.PlayerStalkingZone_NotStalking);
            AddState(EStateType.PlayerStalkingZone_Stalking);
            InitialState = EStateType.PlayerStalkingZone_NotStalking;
        }
    }
}
