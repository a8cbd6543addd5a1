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

        /// <summary>
        /// -1 differs from any non-negative turn, so the first frame applies the turnwise rules.
        /// </summary>
        private int m_LastTurnwiseApplicationTurn = -1;

        /// <summary>
        /// The rules of the entity's definition, applied to it.
        /// </summary>
        public Rules(IEntity _entity)
            : base(_entity)
        {
            m_EffectInstances = new SharedBaseLib.Core.BBList<IEffectInstance>();
        }

        public override void OnRegistered()
        {
            base.OnRegistered();
        }

        /// <summary>
        /// The effects of the rules run until they are over; the framewise rules whose triggers are active apply
        /// their effects each frame, the turnwise ones once a turn.
        /// </summary>
        public override void DoFrameUpdate(float _deltaTime)
        {
            base.DoFrameUpdate(_deltaTime);
            // Walked backwards so RemoveAt does not skip the next instance; an instance whose
            // Update returns false is finished.
            for (int i = m_EffectInstances.Count - 1; i >= 0; --i)
            {
                if (!m_EffectInstances[i].Update())
                {
                    m_EffectInstances.RemoveAt(i);
                }
            }
            // An entity without rules still runs its current effect instances, but no new ones are
            // applied to it.
            IRulesCarrier entity = Entity as IRulesCarrier;
            if (entity == null)
            {
                return;
            }
            RulesHelper.ApplyRules(entity, ETriggerFrequency.Framewise, m_EffectInstances);
            // Once per turn: when a turn spans several frames, only the first applies the turnwise
            // rules, after the framewise ones.
            if (m_LastTurnwiseApplicationTurn != LogicMain.CurrentTurn)
            {
                m_LastTurnwiseApplicationTurn = LogicMain.CurrentTurn;
                RulesHelper.ApplyRules(entity, ETriggerFrequency.Turnwise, m_EffectInstances);
            }
        }

        /// <summary>
        /// Aborts the running effects of the rules of the type.
        /// </summary>
        public void AbortEffects(Enum<RuleTypes> _type)
        {
            // Aborted instances are also removed, so DoFrameUpdate does not update them again;
            // instances without an effect or owner are kept.
            for (int i = m_EffectInstances.Count - 1; i >= 0; --i)
            {
                IEffectInstance instance = m_EffectInstances[i];
                if (instance.Effect != null && instance.Effect.Owner != null && instance.Effect.Owner.Type.Equals(_type))
                {
                    instance.Abort();
                    m_EffectInstances.RemoveAt(i);
                }
            }
        }
    }
}
