/*
 * Combat behaviour reporting the Idle type; besides the start and update overrides, it declares
 * private steps for finding a next target and for approaching it, and has no fields of its own.
 */
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class IdleBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.Idle; }
        }

        public override void Start(params object[] _params)
        {
        }

        public override void Update()
        {
        }

        private void FindNextTarget()
        {
        }

        private void ApproachNextTarget()
        {
        }
    }
}
