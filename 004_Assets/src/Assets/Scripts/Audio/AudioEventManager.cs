/*
 * Turns game events into music and sound cues by calling AudioManager.Instance, keeping a few
 * flags and the handles of sounds it must later stop or fade. ConnectEvents subscribes the
 * handlers to EventManager messages, and nothing here reacts until it has been called. A loaded
 * AnimusLevelDesc goes through LoadAnimusEntry, which plays an intro effect, loads the slow-motion
 * controllers and, after 1.2 s of real time, starts the ambient, mood and drone sounds; any other
 * mission description starts the in-game sounds instead. Tapping to start fades the animus sounds
 * over 2 s and then plays the roaming transition, and a scene unload stops the held animus and
 * intro handles and clears the flags. Combat, chase and skill cues come from state-change and
 * skill messages.
 */
using Assets.Scripts.Mission.Logic.StateMachines;
using SolraDor.Messenger;
namespace Assets.Scripts.Audio
{
    using System;
    using AcierProtocol;
    using global::Database;
    using Mission;
    using static Mission.SceneLoader;
    using SharedBaseLib;
    using SharedBaseLib.Core;
    using SharedDataLib.Mission;
    using UnityEngine;
    using Assets.Scripts.Mission.Logic.StateMachines;
    using Assets.Scripts.Mission.UI;
    using Location = SolraDor.Messenger.ESkillLocation;

    /** @since 2014-04-30
    *  responsible for
    *  * temporal based emotion sound behaviour
    *  * animus event based background session & transition
    *  * emotion based playing/xfading
    * */
    public partial class AudioEventManager
    {
        private const float AnimusDroneStartDelayFromEnd = 32.0f;

        /// <summary>
        /// Ambient animus handle from OnEnterAnimus. Scene unload stops it and the start-of-mission
        /// coroutine fades it to zero, each after a null check, because it stays null until the
        /// first animus entry.
        /// </summary>
        private IAudioHandle m_hAnimus;
        /// <summary>
        /// Set in AnimusThemeStarted, the start callback of the mood playback, so it is still null
        /// when the mood failed to start.
        /// </summary>
        private IAudioHandle m_hAnimusDrone;
        /// <summary>
        /// Mood handle returned by the delayed, mix-state Play overload in OnEnterAnimus; it is
        /// stopped on scene unload and faded along with the other animus handles.
        /// </summary>
        private IAudioHandle m_hEnvironmentMood;
        private IAudioHandle m_hSlowmoStart;
        private IAudioHandle m_hSlowmoStop;
        /// <summary>
        /// Only OnRegionIntroStarted assigns it, and only outside combat; scene unload stops it.
        /// </summary>
        private IAudioHandle m_hRegionIntro;
        /// <summary>
        /// Holds the wind playback started by OnIntroMissionCathedralClimbWindStart, so reaching
        /// the cathedral top can stop it; OnIntroMissionCathedralClimbAutomation plays the same
        /// controller without storing its handle.
        /// </summary>
        private IAudioHandle m_introMissionWind;
        /// <summary>
        /// Replaced on every chase start in game and stopped on the chase end; earlier handles are
        /// not kept.
        /// </summary>
        private IAudioHandle m_hChased;
        /// <summary>
        /// Created by the first OnEnterCombat and reused afterwards: later entries and exits
        /// restart this same handle instead of asking for a new one.
        /// </summary>
        private IAudioHandle m_hCombat;

        /// <summary>
        /// True from the delayed animus atmosphere start until scene unload.
        /// </summary>
        private bool m_inAnimus;
        /// <summary>
        /// Set by OnEnterIngame and cleared on scene unload; chase cues are ignored while it is
        /// false.
        /// </summary>
        private bool m_isInGame;
        private bool m_isResultScreenOpen;
        /// <summary>
        /// OnEnterIngame plays the roaming loop only while this is false; it starts false, and
        /// OnTapStartMission sets it false again.
        /// </summary>
        private bool m_isFirstStart;

        /// <summary>
        /// Set by OnEnterCombat, and cleared by OnExitCombat and by the end of a region intro or
        /// outro. While it is false OnExitCombat does nothing, and while it is true
        /// OnRegionIntroStarted plays no intro.
        /// </summary>
        private bool m_isInCombat;

        /// <summary>
        /// Set from the mission's UI map data. Until then it holds default(ERegion), which has a
        /// table entry only if 0 is a declared ERegion value.
        /// </summary>
        private ERegion m_currentRegion;
        /// <summary>
        /// Filled in the constructor with one entry for each declared ERegion value.
        /// </summary>
        private readonly BBDictionary<ERegion, GameID> m_regionIntroductionMusic;

        private readonly AudioManager.MixGroupCarrier m_debriefScreenMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicPause);
        private readonly AudioManager.MixGroupCarrier m_pauseMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicPause);
        private readonly AudioManager.MixGroupCarrier m_slowmoMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicSpecialAbility);
        private readonly AudioManager.MixGroupCarrier m_playerDieMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicSpecialAbility);
        private readonly AudioManager.MixGroupCarrier m_combatMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicSpecialAbility);
        private readonly AudioManager.MixGroupCarrier m_levelIntroMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicPause);
        private readonly AudioManager.MixGroupCarrier m_highAltitudeMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicPause);
        private readonly AudioManager.MixGroupCarrier m_loadingMixState = new AudioManager.MixGroupCarrier(GameID.SfxMusicPause);

        public AudioEventManager()
        {
            m_regionIntroductionMusic = new BBDictionary<ERegion, GameID>();
            AddRegoinIntroMusic();
        }

        // note: the level start music (the camera pan over the region) is the one the game has for each region
        private void AddRegoinIntroMusic()
        {
            // Enum.GetValues yields every declared region, and all of them map to the same
            // controller id from AudioControllerConfigManager, so a region lookup succeeds but
            // always picks the same track.
            foreach (ERegion region in Enum.GetValues(typeof(ERegion)))
            {
                m_regionIntroductionMusic[region] = AudioManager.AudioControllerConfigManager.ac_mus_italy_generic_levelstart_camerapan;
            }
        }

        private void AddEnvironmentMoods()
        {
        }

        public void OnRegionIntroStarted()
        {
            // Skipped while combat music runs, so an intro that starts during combat leaves
            // m_hRegionIntro holding whatever handle it had before.
            if (m_isInCombat == false)
            {
                m_hRegionIntro = AudioManager.Instance.Play(m_regionIntroductionMusic[m_currentRegion]);
            }
        }

        public void OnRegionIntroEnded()
        {
            // Clears the flag without stopping m_hCombat, so a later OnExitCombat returns at once
            // and plays no exit cue until combat is entered again.
            m_isInCombat = false;
        }

        public void OnRegionOutroStarted()
        {
        }

        public void OnRegionOutroEnded()
        {
            // Clears the flag the same way as the intro end, then plays the outro fade-out
            // controller.
            m_isInCombat = false;
            AudioManager.Instance.Play(GameID.SpecialDataAnimusOutroMusicFadeOut);
        }

        public void OnIntroMissionCathedralClimbAutomation()
        {
            AudioManager.Instance.Play(GameID.NpMusicIntroMissionWind);
        }

        public void OnIntroMissionReachCathedralTop()
        {
            // Null until the wind-start event has run; the intro music starts whether or not there
            // was wind to stop.
            if (m_introMissionWind != null)
            {
                m_introMissionWind.Stop();
            }
            AudioManager.Instance.Play(GameID.SpecialDataAnimusIntroMusic);
        }

        public void OnIntroMissionCathedralClimbWindStart()
        {
            m_introMissionWind = AudioManager.Instance.Play(GameID.NpMusicIntroMissionWind);
        }

        private void StartTitleThemeForEndOfIntroMission()
        {
            AudioManager.Instance.Play(GameID.SpecialDataAnimusIntroMusic); // note: should prolly replace with another track
        }

        public void OnMissionLoadedUiMapData(UIMapData _mapData)
        {
            m_currentRegion = _mapData.RegionId;
        }

        public void OnPlayerDie()
        {
            // FixedTimestep is switched off at once and switched back on by the coroutine after 2
            // s of real time. A revive in between switches it on earlier, and the coroutine still
            // sets it on when its wait ends.
            FixedTimestep.IsActive = false;
            CoroutineHelper.CreateAndStart(GetWaitForRealTimeContinueGameState(2.0f));
        }

        public void OnPlayerRevive()
        {
            FixedTimestep.IsActive = true;
        }

        public void OnSlowMotionEnter()
        {
            AudioManager.Instance.Play(GameID.NpMusicSlowmoStart);
        }

        public void OnSlowMotionExit()
        {
            AudioManager.Instance.Play(GameID.NpMusicSlowmoStop);
        }

        public void OnPause(bool _isPaused)
        {
        }

        public void OnResultScreenEnter()
        {
            m_isResultScreenOpen = true;
        }

        public void OnResultScreenExit()
        {
            m_isResultScreenOpen = false;
        }

        private void OnTapToStartReady()
        {
            if (m_inAnimus)
            {
                AudioManager.Instance.Play(GameID.NpMusicAnimusDrone);
            }
        }

        public void OnTapStartMission()
        {
            m_isFirstStart = false;

            // The fade coroutine waits 2 s of real time before the roaming transition, while the
            // countdown effect on the next line starts immediately.
            CoroutineHelper.CreateAndStart(GetSlowlyFadeOutThenStartRoamingLoopState());
            AudioManager.Instance.Play(GameID.NpMusicCountdownFx);
        }

        private void OnEnterAnimus()
        {
            m_inAnimus = true;
            m_hAnimus = AudioManager.Instance.Play(GameID.NpMusicAnimusAmbient);
            // Delayed by 1 s, with the NpMusicMoodSession mix state. AudioManager.Play runs
            // AnimusThemeStarted inside this call once the channel has accepted the delayed
            // playback, so the drone starts before the mood is heard and before m_hEnvironmentMood
            // is assigned.
            m_hEnvironmentMood = AudioManager.Instance.Play(GameID.NpMusicMoodFx, GameID.NpMusicMoodSession, AnimusThemeStarted, false, 1);
        }

        private void OnExitAnimus()
        {
            // Only clears the flag; OnSceneUnloadStarted stops the animus handles before calling
            // this.
            m_inAnimus = false;
        }

        private void AnimusThemeStarted(params object[] _objects)
        {
            m_hAnimusDrone = AudioManager.Instance.Play(GameID.NpMusicAnimusDrone);
        }

        private void OnStartRoaming()
        {
            // Reached only from the fade coroutine, after the 2 s fade of the animus handles.
            AudioManager.Instance.Play(GameID.NpMusicRoamingTransition); // animus till roaming
        }

        private void LoadSlowmoACs()
        {
            // Each Load builds a new handle and loads its raw sounds. The handles are dropped, and
            // UnloadSlowmoACs later works from the controller ids alone.
            AudioManager.Instance.Load(GameID.NpMusicSlowmoStart);
            AudioManager.Instance.Load(GameID.NpMusicSlowmoStop);
        }

        private void UnloadSlowmoACs()
        {
            AudioManager.Instance.Unload(GameID.NpMusicSlowmoStart);
            AudioManager.Instance.Unload(GameID.NpMusicSlowmoStop);
        }

        private void OnEnterIngame()
        {
            m_isInGame = true;
            // Roaming music starts here only while m_isFirstStart is false.
            if (!m_isFirstStart)
            {
                AudioManager.Instance.Play(GameID.NpMusicRoamingLoop);
            }
            // The rolling loop is only loaded here, not played. The next line plays
            // sfxCountdownFx, a different id from the NpMusicCountdownFx that OnSceneLoaded plays
            // just before calling this.
            AudioManager.Instance.Load(GameID.sfxRollingLoop);
            AudioManager.Instance.Play(GameID.sfxCountdownFx);
        }

        private void OnExitIngame()
        {
            m_isInGame = false;
        }

        public void ConnectEvents()
        {
            // Each listener is registered with this instance as owner. The scene messages go
            // through lambdas that forward only the description, or nothing at all.
            EventManager.Instance().AddListen<StateChangedMessage<CharacterAwareness>>(OnCharacterAwarenessStateChanged, this);
            EventManager.Instance().AddListen<StateChangedMessage<PlayerAlertLevel>>(OnPlayerAlertStateChanged, this);
            EventManager.Instance().AddListen<StateChangedMessage<PlayerDisguise>>(OnPlayerDisguiseStateChanged, this);
            EventManager.Instance().AddListen<StateChangedMessage<PlayerMain>>(OnPlayerMainStateChanged, this);
            EventManager.Instance().AddListen<LoadSceneMessage>(_message => OnSceneLoaded(_message.Desc), this);
            EventManager.Instance().AddListen<UnloadSceneMessage>(_message => OnSceneUnloadStarted(), this);
            EventManager.Instance().AddListen<SkillEvent>(OnSkill, this);
            EventManager.Instance().AddListen<PlayerStateChangeEvent>(OnPlayerStateChange, this);
        }

        private void OnCharacterAwarenessStateChanged(StateChangedMessage<CharacterAwareness> _stateChangeMessage)
        {
            // Every awareness state other than Combat counts as leaving combat. OnExitCombat
            // ignores that while not in combat, so repeated non-combat states are harmless.
            if (_stateChangeMessage.value.StateID == (int)CharacterAwareness.Combat)
            {
                OnEnterCombat();
            }
            else
            {
                OnExitCombat();
            }
        }

        private void OnPlayerAlertStateChanged(StateChangedMessage<PlayerAlertLevel> _stateChangeMessage)
        {
            // Any alert level other than Alert ends the chase cue.
            if (_stateChangeMessage.value.StateID == (int)PlayerAlertLevel.Alert)
            {
                OnEnterChase();
            }
            else
            {
                OnExitChase();
            }
        }

        private void OnPlayerDisguiseStateChanged(StateChangedMessage<PlayerDisguise> _stateChangeMessage)
        {
            // Only the Disguised state acts here; other disguise states leave the combat music as
            // it is.
            if (_stateChangeMessage.value.EnumState == PlayerDisguise.Disguised)
            {
                OnExitCombat(); // instantly
            }
        }

        private void OnPlayerMainStateChanged(StateChangedMessage<PlayerMain> _stateChangeMessage)
        {
            // Only the Dead state acts; other main states are ignored here.
            if (_stateChangeMessage.value.EnumState == PlayerMain.Dead)
            {
                OnExitCombat(); // instantly
            }
        }

        private void OnEnterChase()
        {
            // Outside the game scene, for example in the animus, alert changes play nothing.
            if (!m_isInGame)
            {
                return;
            }
            m_hChased = AudioManager.Instance.Play(GameID.NpMusicChasedLoop);
        }

        private void OnExitChase()
        {
            if (!m_isInGame)
            {
                return;
            }
            // Null until the first chase in game. Only the handle of the latest chase start is
            // stopped.
            if (m_hChased != null)
            {
                m_hChased.Stop();
            }
        }

        private void OnSkill(SkillEvent skillEvent)
        {
            // Skill events of AI-controlled staff are ignored, so only the player's skills trigger
            // cues.
            if (skillEvent.StaffType == Staff.ControlType.AI)
            {
                return;
            }
            // Nested switches pick the cue by technique, then by location or command, and any
            // combination not listed plays nothing. For example, HitNRun plays NpMusicHitAndRun
            // only when its location is Feet and its command is Used.
            switch (skillEvent.AssassinTechnique)
            {
                case ESkillAssassinTechnique.HitNRun:
                    switch (skillEvent.Location)
                    {
                        case Location.Feet:
                            switch (skillEvent.ESkillCommand)
                            {
                                case ESkillCommand.Used:
                                    AudioManager.Instance.Play(GameID.NpMusicHitAndRun);
                                    break;
                            }
                            break;
                    }
                    break;

                case ESkillAssassinTechnique.SnapEvade:
                    // For SnapEvade, Perform, Used and Damaged map to three different controllers.
                    switch (skillEvent.ESkillCommand)
                    {
                        case ESkillCommand.Perform:
                            AudioManager.Instance.Play(GameID.NpMusicSnapEvade);
                            break;

                        case ESkillCommand.Used:
                            AudioManager.Instance.Play(GameID.NpMusicBefriendFail);
                            break;

                        case ESkillCommand.Damaged:
                            AudioManager.Instance.Play(GameID.NpMusicBefriendSuccess);
                            break;
                    }
                    break;

                case ESkillAssassinTechnique.ActLikeCrowd:
                    // ActLikeCrowd treats Blocked and NoTarget alike as failure and Used as
                    // success.
                    switch (skillEvent.ESkillCommand)
                    {
                        case ESkillCommand.Blocked:
                        case ESkillCommand.NoTarget:
                            AudioManager.Instance.Play(GameID.NpMusicBefriendFail);
                            break;

                        case ESkillCommand.Used:
                            AudioManager.Instance.Play(GameID.NpMusicBefriendSuccess);
                            break;
                    }
                    break;

                case ESkillAssassinTechnique.Distract:
                    switch (skillEvent.ESkillCommand)
                    {
                        case ESkillCommand.Blocked:
                        case ESkillCommand.NoTarget:
                            AudioManager.Instance.Play(GameID.NpMusicBefriendFail);
                            break;

                        case ESkillCommand.Used:
                            // note: not specified
                            break;
                    }
                    break;
            }
        }

        private void OnPlayerStateChange(PlayerStateChangeEvent playerStateChangeEvent)
        {
            // Only a used SneakAttack plays a cue; other abilities and commands are ignored.
            if (playerStateChangeEvent.ESkillCommand.Equals(ESkillCommand.Used)
                && playerStateChangeEvent.AbilityType.Equals(AbilityType.SneakAttack))
            {
                AudioManager.Instance.Play(GameID.NpMusicHiddenExecution);
            }
        }

        private void OnEnterCombat(float _fadeTime = 0.5f)
        {
            // A repeat entry restarts the held handle. Its strategy is swapped to
            // NoStopPlayAndReportFinished before Stop and Play, so Stop goes through that strategy
            // rather than the one the handle was created with.
            if (m_hCombat != null)
            {
                m_hCombat.ChangeStoppedFinishedStrategy(EStoppedFinishedStrategy.NoStopPlayAndReportFinished);
                m_hCombat.Stop();
                m_hCombat.Play();
            }
            else
            {
                // AudioManager.Play returns null for a lookup failure or an already shared id,
                // which leaves m_hCombat null for the next entry as well.
                m_hCombat = AudioManager.Instance.Play(GameID.NpMusicCombatLoopEnd);
            }
            // Set even when no handle could be started.
            m_isInCombat = true;
        }

        private void OnExitCombat(bool _instant = false)
        {
            // This guard makes repeated exit messages harmless: only the first exit after an entry
            // plays anything.
            if (!m_isInCombat)
            {
                return;
            }
            // With _instant the combat handle is stopped outright.
            if (_instant)
            {
                if (m_hCombat != null)
                {
                    m_hCombat.Stop();
                }
            }
            else if (m_hCombat != null)
            {
                // Without _instant, the held handle gets the same strategy swap and restart as in
                // OnEnterCombat.
                m_hCombat.ChangeStoppedFinishedStrategy(EStoppedFinishedStrategy.NoStopPlayAndReportFinished);
                m_hCombat.Stop();
                m_hCombat.Play();
            }
            else
            {
                // Reached when combat was entered but no combat handle is held, as happens when
                // AudioManager.Play returned null in OnEnterCombat.
                AudioManager.Instance.Play(GameID.NpMusicCombatEnd);
            }
            m_isInCombat = false;
        }

        private void OnSceneLoaderStep(ELoadingStep _step)
        {
            // Only the AnimusFullyLoaded step acts: the intro effect plays now and the atmosphere
            // after 1.2 s of real time.
            if (_step == ELoadingStep.AnimusFullyLoaded)
            {
                AudioManager.Instance.Play(GameID.NpMusicAnimusIntroFx);
                CoroutineHelper.CreateAndStart(GetDelayedStartAnimusAtmosphereState(1.2f));
            }
        }

        public void OnAnimusFullyLoadedAndInitialized()
        {
            LoadSlowmoACs();
        }

        // NOTE: Only called for full loaded and initialized missions
        private void OnSceneLoaded(MissionDesc _desc)
        {
            // The type test on the description decides the path: an AnimusLevelDesc gets the
            // animus entry, and anything else gets the countdown and the in-game start.
            if (_desc is AnimusLevelDesc)
            {
                LoadAnimusEntry();
            }
            else
            {
                AudioManager.Instance.Play(GameID.NpMusicCountdownFx);
                OnEnterIngame();
            }
        }

        private void OnSceneUnloadStarted()
        {
            // Only the animus, drone, mood and region-intro handles are stopped here, and the
            // fields keep their handles afterwards.
            if (m_hAnimus != null)
            {
                m_hAnimus.Stop();
            }

            if (m_hAnimusDrone != null)
            {
                m_hAnimusDrone.Stop();
            }

            if (m_hEnvironmentMood != null)
            {
                m_hEnvironmentMood.Stop();
            }

            if (m_hRegionIntro != null)
            {
                m_hRegionIntro.Stop();
            }

            // Flags are cleared after the handles are stopped, and the slow-motion controllers
            // loaded for the animus are unloaded.
            OnExitIngame();
            OnExitAnimus();
            UnloadSlowmoACs();
        }

        // note: the animus level is loaded: its intro, its atmosphere, the slow motion sounds
        private void LoadAnimusEntry()
        {
            // The intro step runs before the slow-motion controllers are loaded, but the ambient
            // sounds it schedules only start 1.2 s later.
            OnSceneLoaderStep(ELoadingStep.AnimusFullyLoaded);
            OnAnimusFullyLoadedAndInitialized();
        }

        // note: the game time stays held for _seconds of real time, then runs again
        private System.Collections.IEnumerator GetWaitForRealTimeContinueGameState(float _seconds)
        {
            // Uses realtimeSinceStartup, which keeps running while the game clock is held, so the
            // wait lasts _seconds of wall time. A death at 10.0 s of real time resumes on the
            // first frame at or after 12.0 s.
            float end = Time.realtimeSinceStartup + _seconds;
            while (Time.realtimeSinceStartup < end)
            {
                yield return null;
            }
            FixedTimestep.IsActive = true;
        }

        // note: the animus sounds fade out, then the roaming music starts
        private System.Collections.IEnumerator GetSlowlyFadeOutThenStartRoamingLoopState()
        {
            const float fadeTime = 2.0f;
            // Handles that never started are null and skipped; each live one fades to zero over 2
            // s.
            foreach (IAudioHandle handle in new[] { m_hAnimus, m_hAnimusDrone, m_hEnvironmentMood })
            {
                if (handle != null)
                {
                    handle.VolumeFader.Start(0.0f, fadeTime);
                }
            }
            // The wait uses real time of the same length as the fades, so the roaming transition
            // starts as they end.
            float end = Time.realtimeSinceStartup + fadeTime;
            while (Time.realtimeSinceStartup < end)
            {
                yield return null;
            }
            OnStartRoaming();
        }

        // note: the animus atmosphere starts after its intro
        private System.Collections.IEnumerator GetDelayedStartAnimusAtmosphereState(float _delay)
        {
            // Same real-time wait as above. With the 1.2 s from OnSceneLoaderStep, the atmosphere
            // starts on the first frame 1.2 s after the intro effect.
            float end = Time.realtimeSinceStartup + _delay;
            while (Time.realtimeSinceStartup < end)
            {
                yield return null;
            }
            OnEnterAnimus();
        }
    }
}
