namespace Assets.Scripts.Mission.Logic.Combat
{
    public class ExternalBehaviour : CombatBehaviour
    {
        public override void Start(params object[] _params)
        {
        }

        public override void Update()
        {
        }
    }
}
