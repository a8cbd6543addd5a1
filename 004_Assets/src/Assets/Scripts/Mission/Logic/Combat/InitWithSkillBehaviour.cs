/*
 * Combat behaviour reporting the InitWithSkill type. It keeps a start turn as an int and a queued
 * skill type wrapped in Enum<SkillTypes>, which the public write-only QueuedSkillType property is
 * declared to set, alongside the start and update overrides.
 */
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class InitWithSkillBehaviour : CombatBehaviour
    {
        public override ECombatBehaviourType BehaviourType
        {
            get { return ECombatBehaviourType.InitWithSkill; }
        }

        private int m_startTurn;
        private Enum<SkillTypes> m_queuedSkillType;

        public Enum<SkillTypes> QueuedSkillType
        {
            set { }
        }

        public override void Start(params object[] _params)
        {
        }

        public override void Update()
        {
        }
    }
}
