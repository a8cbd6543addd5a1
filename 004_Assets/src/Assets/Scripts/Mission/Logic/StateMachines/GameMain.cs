using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The main state of the game logic.
    /// </summary>
    public class GameMain : StateMachineBase<IGameLogicStateMachinesCarrier, GameMain>
    {
        public GameMain()
        {
            AddState(EStateType.Game_Running);
            InitialState = EStateType.Game_Running;
        }
    }
}
