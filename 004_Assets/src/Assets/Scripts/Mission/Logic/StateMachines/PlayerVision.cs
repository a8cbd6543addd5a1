/*
 * Builds the player's vision state machine for a PlayerCharacter: its constructor registers normal
 * and eagle eye and makes normal the initial state.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The player's vision: normal or eagle eye.
    /// </summary>
    public class PlayerVision : StateMachineBase<PlayerCharacter, PlayerVision>
    {
        public PlayerVision()
        {
            AddState(EStateType.PlayerVision_Normal);
            AddState(EStateType.PlayerVision_EagleEye);
            InitialState = EStateType.PlayerVision_Normal;
        }
    }
}
