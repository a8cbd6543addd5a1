using Assets.Scripts.Mission.Logic.Services;
using Assets.Scripts.Mission.ServiceHandler;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class SpawnPointAi : TurnUpdateableComponent
    {
        public override void DoTurnUpdate(int _deltaTurns)
        {
            base.DoTurnUpdate(_deltaTurns);
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
        }
    }
}
