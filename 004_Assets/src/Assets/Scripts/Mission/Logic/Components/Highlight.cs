/*
 * Frame-updated component that layers highlight requests for a logic object. SetMode gives an
 * EHighlightLayer its own ESelectionMode, and RemoveMode clears that layer again. It keeps the
 * entity's renderers and a HighlightBehaviour effect. Activate and Deactivate switch the
 * highlight, and ConfigureMaterial prepares a material for one of the FX_MODE options.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.Utilities;
using AcierProtocol;
using Assets.Scripts.Mission.UI;
using SolraDor.Messenger;
using Assets.Scripts.Mission.Logic.Stats;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Configures the highlight effect of logic objects.
    /// </summary>
    public class Highlight : FrameUpdateableComponent
    {
        // Do not change the numbering or add numbers in between, since these
        // values get collected in a byte-array (make sure to not exceed a byte z.Z)
        public enum EHighlightLayer
        {
            /// <summary>
            /// Implicit ordinal 0; the later layers follow consecutively, so Hiding is 1 and
            /// Fleeing is 4.
            /// </summary>
            Base,
            Hiding,
            Combat,
            Selection,
            Fleeing
        }

        /// <summary>
        /// Off is the first member, so a default ESelectionMode value is Off.
        /// </summary>
        public enum ESelectionMode
        {
            Off,
            On,
            Enemy,
            Objective,
            Hiding,
            Friendly,
        }

        public enum FX_MODE
        {
            /// <summary>
            /// Explicit 0, so a default FX_MODE is FX_OFF; FX_NOISEGLOW and FX_HIGHLIGHT follow as
            /// 1 and 2.
            /// </summary>
            FX_OFF = 0,
            FX_NOISEGLOW,
            FX_HIGHLIGHT
        }

        private readonly BBList<EntityId> m_relevantEntities;
        private ESelectionMode[] m_highlightFrames;
        private Renderer[] m_renderers;

        private HighlightBehaviour m_highlightEffect;

        /// <summary>
        /// Whether the highlight is switched on, as Activate and Deactivate name it.
        /// </summary>
        private bool m_isHighlightActive;

        // Special Highlight
        private float m_state;
        private bool m_changing;
        private bool m_hiding;

        // flag to reset fx
        private bool m_WasAlive;

        private float m_FrameUpdateIntervalSeconds;

        #region Component

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
        }

        public void RescanGameObjects()
        {
        }

        public override void Detach()
        {
        }

        #endregion

        #region Highlight

        public void RemoveMode(EHighlightLayer _layer)
        {
        }

        public void SetMode(EHighlightLayer _layer, ESelectionMode _mode)
        {
        }

        public void ApplyCurrentColor()
        {
        }

        public override void OnRegistered()
        {
        }

        public void Activate()
        {
        }

        public void Deactivate()
        {
        }
        #endregion

        #region FrameUpdateable
        public override void DoFrameUpdate(float _deltaTime)
        {
        }

        public void ConfigureMaterial(Material _mat, FX_MODE _mode)
        {
        }

        #endregion
    }
}
