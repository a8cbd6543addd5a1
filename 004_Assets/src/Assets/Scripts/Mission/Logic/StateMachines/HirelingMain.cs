using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The main state of a hireling: executing its tasks, finished, leaving, despawned.
    /// </summary>
    public class HirelingMain : StateMachineBase<AssassinCharacter, HirelingMain>
    {
        public HirelingMain()
        {
            AddState(EStateType.HirelingMain_ExecutingTasks);
            AddState(EStateType.HirelingMain_TasksFinished);
            AddState(EStateType.HirelingMain_Leaving);
            AddState(EStateType.HirelingMain_Despawned);
            InitialState = EStateType.HirelingMain_ExecutingTasks;
        }
    }
}
