using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.RuleSystem.Effects
{
    public class RemoveSkillsSkillEffect<T, TPayload> : SkillEffectBase<T, TPayload>
        where T : ISkillsCarrier
        where TPayload : ISkillPayload
    {
        private readonly System.Action<ISkillsCarrier, BBList<Utilities.Enum<UI.LogicInterface.SkillTypes>>> m_SkillsGetter;
        private static readonly BBList<Utilities.Enum<UI.LogicInterface.SkillTypes>> s_SkillTypeList = new BBList<Utilities.Enum<UI.LogicInterface.SkillTypes>>();
    }
}
