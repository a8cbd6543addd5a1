using System.Collections.Generic;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class Rules : FrameUpdateableComponent
    {
        /// <summary>
        /// Class that stores data for updates of rules
        /// </summary>
        private class RuleInfo
        {
            public SharedBaseLib.Core.BBList<IEffectInstance> EffectInstances { private set; get; }

            public int LastApplicationTurn { set; get; }
        }

        /// <summary>
        /// Rule infos grouped by type
        /// </summary>
        private readonly RuleInfo[] m_RuleInfos;
        /// <summary>
        /// List of all managed effects 
        /// </summary>
        private readonly SharedBaseLib.Core.BBList<IEffectInstance> m_EffectInstances;
        private static readonly SharedBaseLib.Core.BBList<IEffectInstance> s_ReturnedEffectInstances = new SharedBaseLib.Core.BBList<IEffectInstance>();

        private ETriggerCategoryFlags m_CurrentTriggerCategoryFlags;
        private int m_CurrentTriggerCategoryFlagsUpdateTurn;

        public override void OnRegistered()
        {
            base.OnRegistered();
        }

        public override void DoFrameUpdate(float _deltaTime)
        {
            base.DoFrameUpdate(_deltaTime);
        }

        public void AbortEffects(Enum<RuleTypes> _type)
        {
        }
    }
}
