/*
 * Combat behaviour reporting the InitAttack type, overriding only the start and per-update hooks
 * of CombatBehaviour and holding no fields; Start takes a params object array like the other
 * behaviours' Start.
 */
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class InitAttackBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.InitAttack; }
        }

        public override void Start(params object[] _params)
        {
        }

        public override void Update()
        {
        }
    }
}
