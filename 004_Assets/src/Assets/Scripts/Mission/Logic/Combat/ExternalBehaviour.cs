/*
 * Combat behaviour whose reported type is External; it overrides only the start and update hooks
 * and holds no state.
 */
namespace Assets.Scripts.Mission.Logic.Combat
{
    public class ExternalBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.External; }
        }

        public override void Start(params object[] _params)
        {
        }

        public override void Update()
        {
        }
    }
}
