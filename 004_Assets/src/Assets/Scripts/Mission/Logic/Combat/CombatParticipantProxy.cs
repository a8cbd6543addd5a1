/*
 * Declares an entity Component for combat that keeps a next-target participant and flags for being
 * the player and being in combat, with an override that runs when it is registered.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.Combat
{
    public class CombatParticipantProxy : Component
    {
        private CombatParticipant m_nextTarget;
        private bool m_isPlayer;
        private bool m_isInCombat;
        public CombatParticipant NextTarget
        {
            set { }
        }

        public bool IsPlayer
        {
            set { }
        }

        public bool IsInCombat
        {
            set { }
        }

        public override void OnRegistered()
        {
        }
    }
}
