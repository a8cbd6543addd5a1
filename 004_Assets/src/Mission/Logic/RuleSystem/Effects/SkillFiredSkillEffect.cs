using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.Utilities;
using System;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class SkillFiredSkillEffect : SkillEffectBase<AssassinCharacter, ISkillPayload>
    {
        private readonly Enum<SkillTypes> m_SkillType;
    }
}
