
/*
 * Turn-updated component whose registration and turn update only call through to the base class.
 */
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
