/*
 * Component that keeps a list of relevant entity ids and offers two Activate overloads, one with
 * an explicit flag. Its private HUD helpers take an effects carrier with an effect name and flag,
 * or an entity or highlight carrier for highlighting.
 */
using UnityEngine;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class Vision : Component
    {
        private readonly BBList<EntityId> m_relevantEntities;

        public override void OnRegistered()
        {
        }

        public override void OnUnregistered()
        {
        }

        public void Activate()
        {
        }

        public void Activate(bool _activate)
        {
        }

        #region HUD
        private static void SetEffectEnabled(IEffectsCarrier _entity, string _effect, bool _enabled)
        {
        }

        private void SetEntityHighlight(IEntity _entity)
        {
        }

        private void SetEntityHighlight(bool _activate, IHighlightCarrier _entity)
        {
        }
        #endregion
    }
}
