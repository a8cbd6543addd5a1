
/*
 * Builds the assassin's profile state machine for IPlayerProfileCarrierEntity entities: its
 * constructor registers low, high and chase, and starts in low.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The assassin's profile: low, high, chase.
    /// </summary>
    public class PlayerProfile : StateMachineBase<IPlayerProfileCarrierEntity, PlayerProfile>
    {
        public PlayerProfile()
        {
            AddState(EStateType.PlayerProfile_Low);
            AddState(EStateType.PlayerProfile_High);
            AddState(EStateType.PlayerProfile_Chase);
            InitialState = EStateType.PlayerProfile_Low;
        }
    }
}
