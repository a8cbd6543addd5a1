/*
 * Holds UI state for one combat participant without being a component. It takes its CombatUI owner
 * in the constructor and keeps it in a private Owner property. It also holds a
 * CombatParticipantProxy, attack preparation timing and target, its own list of active
 * annotations, an entity icon attachment and a HealthBar that other code in the assembly can read.
 */
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.Mission.UI.Combat
{
    public class ParticipantHandler
    {
        private CombatParticipantProxy m_Participant;

        private float m_attackPreparationDelta;
        private float m_attackPreparationTime;
        private Character m_attackTarget;

        private readonly BBList<ICombatAnnotation> m_ActiveAnnotations;

        public ParticipantHandler(CombatUI _owner)
        {
        }

        /// <summary>
        /// ParticipantHandler is not a MonoBehaviour, so Unity never calls this; it runs only when
        /// other code passes it the frame delta.
        /// </summary>
        public void Update(float _deltaTime)
        {
        }

        internal void DisableIcon()
        {
        }

        internal void ResetIcon()
        {
        }

        private void OnCombatUiEvent(CombatUiEvent _event)
        {
        }

        public CombatParticipantProxy CombatParticipant
        {
            set
            {
            }
        }

        #region Annotation Handling

        private void AddAnnotation(ICombatAnnotation _annotation)
        {
        }

        private void OnAnnotationRelease(ICombatAnnotation _o)
        {
        }

        #endregion

        #region Attacker

        private void UpdateAttacker()
        {
        }

        private CombatParticipant TargetParticipant { get; set; }

        #endregion

        private CombatUI Owner { get; set; }

        private EntityIcon ActiveAttachment { get; set; }

        internal HealthBar HealthBar { get; private set; }
    }
}
