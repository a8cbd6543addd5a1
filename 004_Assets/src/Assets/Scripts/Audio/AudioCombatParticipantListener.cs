/*
 * Drives one participant's weapon swoosh sound by keeping a handle for the swoosh of the current
 * weapon's audio type. It stops that handle and makes a new one when the weapon, the target or the
 * kill-move flag changes. It stops the handle when the combat behaviour changes to something other
 * than attack or dodge. Attach wires it to the participant's events; Detach unhooks them and stops
 * the handle, and dying, being hit or parrying all detach it.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Combat;
using Database;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class AudioCombatParticipantListener : IAnimatorEventListener
    {
        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            return false;
        }

        /// <summary>
        /// Static and built on first construction; it holds the two keys GetWeaponType can return,
        /// so lookups in OnWeaponChanged find an entry.
        /// </summary>
        private static Dictionary<EAudioWeaponType, GameID> m_weaponSwooshTable;

        private readonly CombatParticipant m_participant;

        private AnimatorDataController m_animatorDataController;

        private IAudioHandle m_handleWeaponSwoosh;

        private WeaponHandler m_weaponHandler;

        private AudioSource m_audioSourceTemplate;

        private HumanoidDef.EArmorType m_cachedCurrentTargetArmorType;

        public AudioCombatParticipantListener(CombatParticipant _participant)
        {
            m_participant = _participant;
            if (m_weaponSwooshTable == null)
                InitWeaponSwooshAudio();
        }

        public void CurrentTargetChanged(CombatParticipant _old, CombatParticipant _new)
        {
            // Acts only on a switch to a different, non-null target, and only once a handle
            // exists.
            if (_new && _new != _old 
            && m_handleWeaponSwoosh != null) {
                m_handleWeaponSwoosh.Stop();
                OnWeaponChanged(null);
            }
        }

        public void AttackWasKillMoveChanged(bool _old, bool _new)
        {
            if (m_handleWeaponSwoosh != null
            && _new != _old) {
                m_handleWeaponSwoosh.Stop();
                OnWeaponChanged(null);
            }
        }

        public void Attach(AnimatorDataController _animatorDataContoller, WeaponHandler _weaponHandler, AudioSource _template)
        {
            m_animatorDataController = _animatorDataContoller;
            m_weaponHandler = _weaponHandler;
            m_audioSourceTemplate = _template;
            // Reads CurrentTarget, so the participant needs a target when Attach is called.
            m_cachedCurrentTargetArmorType = m_participant.CurrentTarget.Armor.ArmorType;
            m_participant.AudioCombatParticipantListeners.Add(this);
            m_participant.CombatBehaviourTypeChanged.Add(OnCombatBehaviourTypeChanged);
            m_participant.Die.Add(OnDie);
            m_participant.GetHit.Add(OnGetHit);
            m_participant.Parry.Add(OnParry);
            m_weaponHandler.WeaponChanged.Add(OnWeaponChanged);
            // Creates the first handle for the weapon held now, with no old weapon to pass.
            OnWeaponChanged(null);
        }

        public void Detach()
        {
            // The participant test decides whether the event subscriptions are removed; the handle
            // is stopped either way.
            if(m_participant) {
                m_participant.AudioCombatParticipantListeners.Remove(this);
                m_participant.CombatBehaviourTypeChanged.Remove(OnCombatBehaviourTypeChanged);
                m_participant.Die.Remove(OnDie);
                m_participant.GetHit.Remove(OnGetHit);
                m_participant.Parry.Remove(OnParry);
                m_weaponHandler.WeaponChanged.Remove(OnWeaponChanged);
            }
            if (m_handleWeaponSwoosh != null) {
                m_handleWeaponSwoosh.Stop();
            }
        }

        private void OnWeaponChanged(WeaponHandler.WeaponDesc _old)
        {
            if (m_handleWeaponSwoosh != null) {
                m_handleWeaponSwoosh.Stop();
            }
            WeaponHandler.WeaponDesc newWeaponDesc = m_weaponHandler.CurrentWeaponDesc;
            // The previous handle was stopped above and is replaced here, so only one swoosh
            // handle is kept at a time.
            m_handleWeaponSwoosh = AudioManager.Instance.CreateHandle(m_weaponSwooshTable[AudioCombatController.GetWeaponType(newWeaponDesc)]);
        }

        private void OnCombatBehaviourTypeChanged(ECombatBehaviourType _type, params object[] _params)
        {
            // Stops the swoosh when the reported type differs from the participant's current type
            // and is neither Attack nor Dodge; a null handle is left alone.
            if (m_handleWeaponSwoosh != null 
            && _type != m_participant.CombatBehaviourType 
            && _type != ECombatBehaviourType.Attack 
            && _type != ECombatBehaviourType.Dodge) {
                m_handleWeaponSwoosh.Stop();
            }
        }

        private void OnDie()
        {
            Detach();
        }

        private void OnGetHit(CombatParticipant _source)
        {
            Detach();
        }

        private void OnParry(CombatParticipant _source)
        {
            Detach();
        }

        private static void InitWeaponSwooshAudio()
        {
            m_weaponSwooshTable = new Dictionary<EAudioWeaponType, GameID>();
            m_weaponSwooshTable[EAudioWeaponType.Knife] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_knife_whoosh;
            m_weaponSwooshTable[EAudioWeaponType.Sword] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_sword_whoosh;
        }
    }
}
