/*
 * Keeps weapon-hit sounds loaded only while some combat participant can use them, by counting
 * references for each pair of weapon audio type and hit type. OnParticipantEnter registers a
 * participant once and wraps it in a WeaponChangedCallbackHandler, which loads that participant's
 * set at once and swaps the set whenever its weapon changes. OnParticipantExit releases that
 * handler and unloads the set for the weapon held at exit. Load and Unload each touch four pairs,
 * the armor pair for the participant's armor plus the three parry pairs, and also add or remove
 * the participant's animator event listener. The sound IDs come from a static table built on first
 * construction and shared by all instances.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Combat;
using Database;

namespace Assets.Scripts.Audio
{
    public partial class AudioCombatController
    {
        /// <summary>
        /// Ties one participant's weapon handler to the controller so that its loaded set follows
        /// the weapon it holds; Release must be called to drop the subscription.
        /// </summary>
        private class WeaponChangedCallbackHandler
        {
            private AudioCombatController m_audioCtrl;

            private WeaponHandler m_weaponHandler;

            public CombatParticipant Participant { private set; get; }

            public WeaponChangedCallbackHandler(AudioCombatController _audioCtrl, CombatParticipant _participant)
            {
                m_audioCtrl = _audioCtrl;
                m_weaponHandler = _participant.PhysicalDescription.m_weaponsHandler;
                Participant = _participant;
                m_weaponHandler.WeaponChanged.Add(OnWeaponChanged);
                // Loads the set for the weapon held now; a null weapon counts as knife, per
                // GetWeaponType.
                m_audioCtrl.Load(GetWeaponType(m_weaponHandler.CurrentWeaponDesc), Participant.Armor.ArmorType, Participant);
            }

            public void Release()
            {
                m_weaponHandler.WeaponChanged.Remove(OnWeaponChanged);
            }

            private void OnWeaponChanged(WeaponHandler.WeaponDesc _old)
            {
                WeaponHandler.WeaponDesc newActiveWeaponHandler = m_weaponHandler.CurrentWeaponDesc;
                // Unload runs before Load, so when old and new map to the same type with a single
                // user, each pair's count reaches zero, its handle is released and a fresh handle
                // is loaded; the animator listener is likewise removed and then added back.
                m_audioCtrl.Unload(GetWeaponType(_old), Participant.Armor.ArmorType, Participant);
                m_audioCtrl.Load(GetWeaponType(newActiveWeaponHandler), Participant.Armor.ArmorType, Participant);
            }
        }

        public enum EAudioWeaponHitType
        {
            ArmorLight = 0,
            ArmorHeavy,
            ParrySlash,
            ParryBlunt,
            ParryStab
        }

        /// <summary>
        /// Owns one audio load handle for one pair of weapon type and hit type, counting the Load
        /// calls that still need it; the count starts at 1 because the handler is created by the
        /// first request.
        /// </summary>
        private class PreloadHandler
        {
            private IAudioLoadHandle m_handle;

            public EAudioWeaponType WeaponType;

            public EAudioWeaponHitType WeaponHitType;

            private int m_refCount;

            public PreloadHandler(EAudioWeaponType _weaponType, EAudioWeaponHitType _weaponHitType, IAudioLoadHandle _handle)
            {
                WeaponType = _weaponType;
                WeaponHitType = _weaponHitType;
                m_handle = _handle;
                RefCount = 1;
            }

            public int RefCount
            {
                get { return m_refCount; }
                private set { m_refCount = value; }
            }

            public void IncreaseRefCount()
            {
                ++m_refCount;
            }

            public void DecreaseRefCount()
            {
                // At zero the count stays put, so extra decrements never go negative or release
                // the handle a second time through this path.
                if (m_refCount == 0)
                {
                    return;
                }
                --m_refCount;
                if (m_refCount == 0)
                {
                    Release();
                }
            }

            public void Release()
            {
                m_handle.UnloadNowOrOnDone();
            }
        }

        /// <summary>
        /// Static, so it is built once and shared by all controllers; the constructor fills it
        /// while it is still null.
        /// </summary>
        private static Dictionary<EAudioWeaponType, Dictionary<EAudioWeaponHitType, GameID>> m_weaponHitTable;

        private readonly List<WeaponChangedCallbackHandler> m_weaponChangedHandlers = new List<WeaponChangedCallbackHandler>();

        private readonly List<PreloadHandler> m_preloadHandlers = new List<PreloadHandler>();

        private readonly List<CombatParticipant> m_participants = new List<CombatParticipant>();

        public AudioCombatController()
        {
            if (m_weaponHitTable == null)
                InitWeaponHitAudio();
        }

        public void OnParticipantEnter(CombatParticipant _participant)
        {
            // Duplicates are ignored, so one participant holds at most one handler and one set of
            // references.
            if (m_participants.Contains(_participant))
                return;
            m_participants.Add(_participant);
            var handler = new WeaponChangedCallbackHandler(this, _participant);
            m_weaponChangedHandlers.Add(handler);
        }

        public void OnParticipantExit(CombatParticipant _participant)
        {
            if (!m_participants.Contains(_participant))
                return;
            m_participants.Remove(_participant);
            // Removing inside foreach is followed at once by break, so the enumerator is never
            // advanced after the list changes.
            foreach (var handler in m_weaponChangedHandlers) {
                if (handler.Participant == _participant) {
                    handler.Release();
                    m_weaponChangedHandlers.Remove(handler);
                    break;
                }
            }
            // Unload finds entries by the weapon and armor type read now, so these need to match
            // those of the last Load for this participant to drop the same counts.
            Unload(GetWeaponType(_participant.PhysicalDescription.m_weaponsHandler.CurrentWeaponDesc), _participant.Armor.ArmorType, _participant);
        }

        public void Release()
        {
            // Releases every handle whatever its count, then forgets the handlers and
            // participants.
            foreach (PreloadHandler preloadHandler in m_preloadHandlers) {
                preloadHandler.Release();
            }
            m_preloadHandlers.Clear();
            foreach (WeaponChangedCallbackHandler handler in m_weaponChangedHandlers) {
                handler.Release();
            }
            m_weaponChangedHandlers.Clear();
            m_participants.Clear();
        }

        private void Load(EAudioWeaponType _participantWeaponType, HumanoidDef.EArmorType _participantArmorType, CombatParticipant _participant)
        {
            // Any armor type other than Heavy uses the ArmorLight sound. Example: two
            // light-armored knife users give ArmorLight/knife and each knife parry pair a count of
            // 2; one exit leaves 1 and the clips stay loaded, and the second exit drops them to 0
            // and unloads them.
            if (_participantArmorType == HumanoidDef.EArmorType.Heavy) {
                IncreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ArmorHeavy);
            }
            else {
                IncreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ArmorLight);
            }
            IncreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ParrySlash);
            IncreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ParryStab);
            IncreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ParryBlunt);

            _participant.GetController<AnimatorDataController>().AddAnimatorEventListener(_participant.AudioCombatParticipantListener);
        }

        private void Unload(EAudioWeaponType _participantWeaponType, HumanoidDef.EArmorType _participantArmorType, CombatParticipant _participant)
        {
            if (_participantArmorType == HumanoidDef.EArmorType.Heavy) {
                DecreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ArmorHeavy);
            }
            else {
                DecreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ArmorLight);
            }
            DecreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ParrySlash);
            DecreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ParryStab);
            DecreasePreloadRef(_participantWeaponType, EAudioWeaponHitType.ParryBlunt);

            // TryGetController may return null, in which case only the counts are dropped.
            var animatorDataController = _participant.TryGetController<AnimatorDataController>();
            if (animatorDataController != null) {
                animatorDataController.RemoveAnimatorEventListener(_participant.AudioCombatParticipantListener);
            }
        }

        private void IncreasePreloadRef(EAudioWeaponType _weaponType, EAudioWeaponHitType _weaponHitType)
        {
            foreach(var preloadHandler in m_preloadHandlers) {
                if (preloadHandler.WeaponType == _weaponType
                    && preloadHandler.WeaponHitType == _weaponHitType) {
                        preloadHandler.IncreaseRefCount();
                        return;
                }
            }

            // No entry exists for the pair yet, so the sound is loaded and tracked with a count of
            // 1. The table lookup finds its keys because GetWeaponType returns only Knife or
            // Sword.
            var tempHandle = AudioManager.Instance.Load(m_weaponHitTable[_weaponType][_weaponHitType]);
            var newHandler = new PreloadHandler(_weaponType, _weaponHitType, tempHandle);
            m_preloadHandlers.Add(newHandler);

        }

        /// <summary>
        /// A pair with no entry is skipped. An entry whose count reaches zero has already released
        /// its handle inside DecreaseRefCount and is taken out of the list; break follows, so the
        /// loop does not continue over the changed list.
        /// </summary>
        private void DecreasePreloadRef(EAudioWeaponType weaponType, EAudioWeaponHitType weaponHitType)
        {
            foreach(var preloadHandle in m_preloadHandlers) {
                if (preloadHandle.WeaponType == weaponType
                    && preloadHandle.WeaponHitType == weaponHitType) {
                        preloadHandle.DecreaseRefCount();
                        if (preloadHandle.RefCount == 0) {
                            m_preloadHandlers.Remove(preloadHandle);
                        }
                        break;
                }
            }
        }

        // note: the hit and swoosh sounds are those of knives, or of swords for the sword weapons
        internal static EAudioWeaponType GetWeaponType(WeaponHandler.WeaponDesc _weapon)
        {
            // Yields only Knife or Sword: a null weapon gives Knife, a weapon whose audio type is
            // Knife or Sword keeps it, and any other weapon gives Sword in the Swords category,
            // else Knife.
            if (_weapon == null)
            {
                return EAudioWeaponType.Knife;
            }
            if (_weapon.AudioType == EAudioWeaponType.Knife || _weapon.AudioType == EAudioWeaponType.Sword)
            {
                return _weapon.AudioType;
            }
            return _weapon.Category == Assets.Scripts.Mission.Logic.EWeaponCategory.Swords ? EAudioWeaponType.Sword : EAudioWeaponType.Knife;
        }

        /// <summary>
        /// Fills all five hit types for both weapon types, so every pair that Load can ask for has
        /// an ID.
        /// </summary>
        private static void InitWeaponHitAudio()
        {
            m_weaponHitTable = new Dictionary<EAudioWeaponType, Dictionary<EAudioWeaponHitType, GameID>>();

            Dictionary<EAudioWeaponHitType, GameID> knifeHitTable = new Dictionary<EAudioWeaponHitType, GameID>();
            knifeHitTable[EAudioWeaponHitType.ArmorLight] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_knife_stab_impact_armour;
            knifeHitTable[EAudioWeaponHitType.ArmorHeavy] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_knife_slash_impact_armour;
            knifeHitTable[EAudioWeaponHitType.ParrySlash] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_knife_slash_impact_knife;
            knifeHitTable[EAudioWeaponHitType.ParryStab] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_knife_stab_impact_knife;
            knifeHitTable[EAudioWeaponHitType.ParryBlunt] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_knife_stab_impact_blunt;
            m_weaponHitTable[EAudioWeaponType.Knife] = knifeHitTable;

            Dictionary<EAudioWeaponHitType, GameID> swordHitTable = new Dictionary<EAudioWeaponHitType, GameID>();
            swordHitTable[EAudioWeaponHitType.ArmorLight] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_sword_stab_impact_armour;
            swordHitTable[EAudioWeaponHitType.ArmorHeavy] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_sword_slash_impact_armour;
            swordHitTable[EAudioWeaponHitType.ParrySlash] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_sword_slash_impact_sword;
            swordHitTable[EAudioWeaponHitType.ParryStab] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_sword_stab_impact_sword;
            swordHitTable[EAudioWeaponHitType.ParryBlunt] = AudioManager.AudioControllerConfigManager.ac_sfx_wpn_sword_stab_impact_blunt;
            m_weaponHitTable[EAudioWeaponType.Sword] = swordHitTable;
        }
    }
}
