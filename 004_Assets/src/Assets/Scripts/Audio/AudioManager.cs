/*
 * A lazily created singleton that plays audio controllers from GameDB on pooled AudioSource
 * channels, split into effect, music and UI layers. A request builds a fresh AudioController from
 * its database entry and wraps it in an AudioHandle with a LoadStrategyAll and a stopped/finished
 * strategy. PlayOnChannel then puts it on a free channel of the controller's layer and records a
 * PlayingInfo both in m_playing and on the channel's PingPongBackClip. That component sets the
 * channel volume each frame and reports the end of non-looping sounds, after which EndPlaying
 * frees the channel and ends any ducking the handle's mix state started. Update, when called each
 * frame, adjusts channel pitch to the time scale and advances the ducking managers, whose
 * coroutines fade mixing-group volumes. PrivateInit creates and connects the AudioEventManager
 * that drives most requests.
 */
using Assets.Scripts.UI.Utils;
namespace Assets.Scripts.Audio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using AcierProtocol;
    using global::Database;
    using LUX;
    using Mission;
    using SharedBaseLib.Core;
    using SharedDataLib.Mission;
    using SharedEnvironmentLib;
    using UnityEngine;

    /** @since 2014-04-30
     *  responsible for
     *  * sibilings of audio sources
     *  * available channels
     * */
    public partial class AudioManager
    {
        /// <summary>
        /// Fixed real-time step of the smoothing loop in UpdateSmoothSlowMotionScale, so the
        /// smoothed time scale changes at the same rate whatever the frame rate.
        /// </summary>
        private const float SlowMotionInterval = 0.02f;
        private const float AllowSlowMotionAfterPauseTime = 0.8f;

        /// <summary>
        /// Init assigns it. Instance calls Init while it is null, and Init logs an error and
        /// returns when it is already set.
        /// </summary>
        private static AudioManager m_instance;
        /// <summary>
        /// Static database in which GetController looks up controller definitions; InitGameDb fills
        /// it before PrivateInit runs.
        /// </summary>
        private static GameDB m_gameDb;
        private static GameDB.SubDB m_audioControllerSubDb;

        /// <summary>
        /// Component added to the AudioManagerContainer object. The listener parent methods act
        /// only when it has an AudioListener assigned.
        /// </summary>
        private AudioManagerInspector m_audioManagerInspector;
        private AudioManagerCoroutineHelper m_coroutineHelper;
        private MixGroupDuckingManager m_mixStateManager;
        private DuckingSystemManager m_duckingSystem;
        private AudioEventManager m_audioEventManager;
        private AudioSourceFactory m_audioSourceFactory;

        // note: each is a enumerator, start configured, and do not returning to start configurations, 
        // note:    the enumerator does weird things if the lists are not the same size
        private PoolEnumeratorConstruct<AudioSource> m_effectChannels;
        /// <summary>
        /// A pool of one channel (see PrivateInit). A looping track on it makes FindFreeChannel
        /// fail for every other music request until it ends, while a non-looping one is replaced.
        /// </summary>
        private PoolEnumeratorConstruct<AudioSource> m_musicChannels;
        private PoolEnumeratorConstruct<AudioSource> m_uiChannels;
        /// <summary>
        /// Passed to every SwitchChannelsTo call on all three pools; the predicate is built in
        /// PrivateInit.
        /// </summary>
        private PoolEnumeratorConstruct<AudioSource>.SwapCondition m_swapCondition;
        /// <summary>
        /// Four values appended in the order Master, Music, Effect, UI. VolumeChanged reads them by
        /// position 0–3, while SetVolume and OptionsVolume use (int)ELayer, so SetVolume with an
        /// ELayer value outside 0–3 throws ArgumentOutOfRangeException.
        /// </summary>
        private List<float> m_channelVolumes;

        // note: m_mixingGroupDuckingVolumes and m_mixingGroupVolumes should not exceed the asker normal value 1 (?)
        private BBDictionary<GameID, float> m_mixingGroupDuckingVolumes; // used for volume calculations
        /// <summary>
        /// Read by UpdateVolume to pick a playing handle's volume, and handed to m_mixStateManager,
        /// whose fade coroutines move the group entries.
        /// </summary>
        private BBDictionary<GameID, float> m_mixingGroupVolumes; // used for ducking behaviour
        /// <summary>
        /// Every group starts at 1.0 here, and both other group dictionaries are built from this
        /// one.
        /// </summary>
        private BBDictionary<GameID, float> m_mixingGroupDefaultVolumes; // used for resetting

        // note: reason: stop of controller should affect all sounds which belong to the same controller
        private List<AudioController> m_sharedAudioControllers;
        /// <summary>
        /// One entry per sound currently bound to a channel: PlayOnChannel adds each entry and
        /// EndPlaying removes it. The ducking system receives a read-only view of this list.
        /// </summary>
        private List<PlayingInfo> m_playing;

        /// <summary>
        /// Master multiplier used by UpdateVolume; the Volume setter changes it only for a
        /// different value.
        /// </summary>
        private float m_volume = 1.0f; // [0, 1]
        /// <summary>
        /// While true, PlayOnChannel fails every request with PlayResult.Failed.
        /// </summary>
        private bool m_isDisabled;

        // note: slowmotion is smoothed to next frame
        private float m_slowMotionTick;
        /// <summary>
        /// Chosen when a smoothing run starts: true when the target time scale is below the current
        /// Time.timeScale.
        /// </summary>
        private bool m_slowMotionDirectionIsSlowingDown;
        /// <summary>
        /// -1 means no smoothing run is active. UpdateSmoothSlowMotionScale seeds it from
        /// Time.timeScale when it finds a negative value, and Update sets it back to -1 once the
        /// two time scales agree.
        /// </summary>
        private float m_smoothTimeScale;
        /// <summary>
        /// Signed change per second of real time: the negated SlowMotion entry of
        /// AudioConfig.ChannelCounts when slowing down, and the SlowMotionExit entry otherwise.
        /// </summary>
        private float m_slowMotionFactorIncrease;

        private float m_allowSlowMotionAfterPauseTimeTick;

        private bool m_isPaused;

        /// <summary>
        /// Argument types of the two SimpleDelegate events. The Invoke calls in VolumeChanged and
        /// SetVolume pass four floats and an (ELayer, float) pair to match.
        /// </summary>
        private readonly Type[] OnVolumeChangedDelegate = new[] { typeof(float), typeof(float), typeof(float), typeof(float) };
        private readonly Type[] OnChannelVolumeChangedDelegate = new[] { typeof(ELayer), typeof(float) };
        
        // note: on volume change: (master, music, effect, ui)
        public SimpleDelegate OnVolumeChanged;

        // note: on channel volume change: (channel, volume) 
        public SimpleDelegate OnChannelVolumeChanged;

        /// ## PUBLIC ##
        private AudioManager()
        {
            // The constructor is private, so Init is the only way an instance is made.
            OnVolumeChanged = new SimpleDelegate(OnVolumeChangedDelegate);
            OnChannelVolumeChanged = new SimpleDelegate(OnChannelVolumeChangedDelegate);
        }

        /// <summary> The audio manager, made on first use. </summary>
        public static AudioManager Instance
        {
            get
            {
                // Init assigns m_instance before running PrivateInit, so a read of Instance made
                // during initialization gets the partly built object instead of starting a second
                // Init.
                if (m_instance == null)
                {
                    Init();
                }
                return m_instance;
            }
        }

        /// <summary> The global ids of the audio controllers. </summary>
        public static AudioControllerConfigManager AudioControllerConfigManager
        {
            get { return AudioControllerConfigManager.Instance; }
        }

        /// <summary> A new controller for the definition of this id in the loaded database, or null. </summary>
        private AudioController GetController(GameID _id)
        {
            // The as cast gives null for a missing entry or one of another definition type. Each
            // call builds a new AudioController, so separate requests never share one.
            AudioControllerDef def = m_gameDb.GetEntry(_id) as AudioControllerDef;
            return def == null ? null : new AudioController(def);
        }

        public static void Init()
        {
            // A second call logs an error and returns without touching the database or the
            // channels.
            if (m_instance != null)
            {
                // note: multi entry point games!!
                Log.Error("AudioManager: Init(): Already initialized", LogHelper.ErrCodePowerfulCode);
                return;
            }
            else
            {
                m_instance = new AudioManager();
            }

            // The database must be set before PrivateInit, which reads a sub-database from it for
            // the ducking managers.
            InitGameDb();
            m_instance.PrivateInit();
        }

        private static void InitGameDb()
        {
            m_gameDb = GameDB.Instance; // note: the loaded database (Startup's) holds every audio controller
            m_audioControllerSubDb = m_gameDb.GetSubDB(typeof(AudioControllerDef));
        }

        public bool Disabled
        {
            set
            {
                m_isDisabled = value;
                // Setting true stops each effect channel, while music and UI channels keep
                // playing. Setting false only clears the flag, so later requests can play again.
                if (m_isDisabled)
                {
                    using (SwitchChannelsToEnumerator switchCtx
                           = m_effectChannels.SwitchChannelsTo(m_swapCondition))
                    {
                        while (switchCtx.MoveNext())
                        {
                            switchCtx.Current.PlayOneShot(null);
                            switchCtx.Current.Stop();
                        }
                    }
                }
            }
        }

        public void SetAudioListenerParent(Transform _parent)
        {
            if (m_audioManagerInspector.AudioListener != null)
            {
                // Re-parents the listener so it follows _parent; nothing happens when the
                // inspector has no listener.
                m_audioManagerInspector.AudioListener.transform.parent = _parent;
            }
        }

        public void ResetAudioListenerParent()
        {
            if (m_audioManagerInspector.AudioListener != null)
            {
                // Returns the listener to the inspector's object and clears its offset, undoing
                // SetAudioListenerParent.
                m_audioManagerInspector.AudioListener.transform.parent = m_audioManagerInspector.transform;
                m_audioManagerInspector.AudioListener.transform.localPosition = Vector3.zero;
            }
        }

        public IAudioHandle Load(GameID _eController)
        {
            // A new handle is made on each call, so the returned handle is the only way to reach
            // this load later.
            IAudioHandle handle = CreateHandle(_eController);
            handle.Load();
            return handle;
        }

        public void Unload(GameID _eController)
        {
            // Builds a fresh controller from the database rather than finding one that is playing,
            // then asks it to unload; an id with no controller definition does nothing.
            AudioController audioController = GetController(_eController);
            ShelveableSound shelveableSound = audioController as ShelveableSound;
            if (shelveableSound != null)
            {
                // note: remove from shared list
                for (int i = 0; i < m_sharedAudioControllers.Count; ++i)
                {
                    // Only the first matching entry is removed.
                    if (m_sharedAudioControllers[i].Id.Equals(_eController))
                    {
                        m_sharedAudioControllers.RemoveAt(i);
                        break;
                    }
                }
            }
            if (audioController != null)
            {
                audioController.Unload();
            }
        }

        public IAudioHandle Play(GameID _eController)
        {
            // A controller id listed as shared is refused before any database lookup.
            foreach (AudioController audioController in m_sharedAudioControllers)
            {
                // note: already shared
                if (audioController.Id == _eController)
                {
                    Log.Error("Requested sound already shared: " + _eController + ", " + 001, LogHelper.ErrCodePowerfulCode);
                    return null;
                }
            }

            // note: start a new
            AudioController newAudioController = GetController(_eController);
            // A missing or mistyped definition gives a null controller, and the method then logs
            // and returns null, so every caller has to null-check the handle.
            if (newAudioController != null)
            {
                return newAudioController.Play();
            }

            Log.Error("Audio request error" + ", " + 002, LogHelper.ErrCodePowerfulCode);
            return null;
        }

        public float Volume
        {
            set
            {
                // float.Epsilon is the smallest positive float, so only an exactly equal value is
                // ignored: 0.5 followed by 0.5000001 still triggers VolumeChanged.
                if (Math.Abs(m_volume - value) > float.Epsilon)
                {
                    m_volume = value;
                    VolumeChanged();
                }
            }
        }

        public void SetVolume(ELayer _eChannel, float _volume)
        {
            // Writes the layer's slot and recomputes the volume of every playing handle, and only
            // then notifies listeners with the new value.
            m_channelVolumes[(int)_eChannel] = _volume;
            UpdateVolumes();
            OnChannelVolumeChanged.Invoke(_eChannel, _volume);
        }
        
        public void Update()
        {
            // FixedTimestep.TimeScale is the target scale; it is compared with Time.timeScale
            // below to detect a change still in progress.
            float timeScale = FixedTimestep.TimeScale;
            UpdatePitchAccordingToTimeScale(timeScale);

            // slowmotion is smoothed to next frame
            if (Mathf.Abs(timeScale - Time.timeScale) > Mathf.Epsilon)
            {
                // While the two scales differ, the smoothed scale is stepped each frame.
                UpdateSmoothSlowMotionScale(timeScale);
            }
            else
            {
                // Resetting to -1 makes the next difference seed a fresh smoothing run from the
                // current Time.timeScale.
                m_smoothTimeScale = -1.0f;
            }
            // The mix-state manager is updated before the ducking system, and both after the
            // pitch.
            m_mixStateManager.Update();
            m_duckingSystem.Update();
        }

        public void OnResourceUnloaded(SRawSoundLoadDef _soundLoadDef)
        {
            // find sounds which depend on this _soundLoadDef
            List<PlayingInfo> toStop = new List<PlayingInfo>(20);
            // Matches are collected in a separate list first, because RemovePlaying ends in
            // EndPlaying, which removes from m_playing and would break this foreach.
            foreach (PlayingInfo playing in m_playing)
            {
                if (playing.RawSoundLoadDef.Equals(_soundLoadDef))
                {
                    toStop.Add(playing);
                }
            }

            // stop them
            foreach (PlayingInfo playing in toStop)
            {
                RemovePlaying(playing);
            }
        }

        // note: \public ##

        // note: util functions ##

        private void PrivateInit()
        {
            // The event manager is created and connected before the channel pools exist.
            m_audioEventManager = new AudioEventManager();
            m_audioEventManager.ConnectEvents();
            m_sharedAudioControllers = new List<AudioController>();

            GameObject container = GameObject.Find("AudioManagerContainer");
            // Equals(null) also catches a destroyed Unity object that is not a C# null, so a
            // destroyed container is replaced.
            if (container == null || container.Equals(null))
            { 
                container = new GameObject("AudioManagerContainer", typeof(DontDestroy));
            }
            // A new AudioManagerInspector is added on every PrivateInit, even to a container found
            // in the scene.
            m_audioManagerInspector = container.AddComponent<AudioManagerInspector>();

            GameObject go = new GameObject("AudioManagerCoroutineHelper", typeof(AudioManagerCoroutineHelper));
            m_coroutineHelper = go.GetComponent<AudioManagerCoroutineHelper>();

            m_playing = new List<PlayingInfo>(50);
            m_channelVolumes = new List<float>(4);

            IEnumerator<AudioSource> shuffleIterator;

            /* start EFFECT_CHANNELS iterator */
            {
                // ChannelCounts is a float table indexed by ELayer, which this class reads for
                // pool sizes, default levels, rates and times; here the effect entry is truncated
                // to an int channel count.
                m_effectChannels = new PoolEnumeratorConstruct<AudioSource>((int)AudioConfig.ChannelCounts[(int)ELayer.Effect]);
                shuffleIterator = m_effectChannels.ShuffleChannels();
                while (shuffleIterator.MoveNext())
                {
                    // Every channel yielded takes the layer template's settings and gets a
                    // PingPongBackClip, which later code expects on each channel.
                    AudioSourceFactory.CopyFromTemplate(AudioConfig.AudioSources[(int)ELayer.Effect], shuffleIterator.Current);
                    SetDefaultChannelSettings(shuffleIterator.Current);
                }

                m_swapCondition = new PoolEnumeratorConstruct<AudioSource>.SwapCondition(channels =>
                {
                    if (channels.Length > 0)
                    {
                        // True for an empty array, or when the first channel has no clip, is
                        // destroyed or is not playing.
                        return channels[0].clip == null || channels[0].Equals(null) || !channels[0].isPlaying;
                    }
                    return true;
                });
            }
            /* end EFFECT_CHANNELS iterator */

            /* start MUSIC_CHANNELS iterator */
            {
                // The music pool is fixed at one channel whatever the configuration says.
                m_musicChannels = new PoolEnumeratorConstruct<AudioSource>(1);
                shuffleIterator = m_musicChannels.ShuffleChannels();
                while (shuffleIterator.MoveNext())
                {
                    // Music channels also get an AudioThreeDSource before the template is copied.
                    shuffleIterator.Current.gameObject.AddComponent<AudioThreeDSource>();
                    AudioSourceFactory.CopyFromTemplate(AudioConfig.AudioSources[(int)ELayer.Music], shuffleIterator.Current);
                    SetDefaultChannelSettings(shuffleIterator.Current);
                }
                // Only when the template has a clip, Linear rolloff replaces the Logarithmic mode
                // that SetDefaultChannelSettings just set on the current music channel.
                if (AudioConfig.AudioSources[(int)ELayer.Music].clip != null)
                {
                    // note: background music is currently in 3d sound mode, but is used for np3, transition to 2d (shift) to background music transition
                    m_musicChannels.Current.rolloffMode = AudioRolloffMode.Linear;
                }
            }
            /* end MUSIC_CHANNELS iterator */

            /* start UI_CHANNELS iterator */
            {
                m_uiChannels = new PoolEnumeratorConstruct<AudioSource>((int)AudioConfig.ChannelCounts[(int)ELayer.UI]);
                shuffleIterator = m_uiChannels.ShuffleChannels();
                while (shuffleIterator.MoveNext())
                {
                    AudioSourceFactory.CopyFromTemplate(AudioConfig.AudioSources[(int)ELayer.UI], shuffleIterator.Current);
                    SetDefaultChannelSettings(shuffleIterator.Current);
                }
            }
            /* end UI_CHANNELS iterator */

            AudioConfig.AudioSources = null; // note: do the job

            // note: channel volumes locals
            m_channelVolumes.AddRange(new[] { AudioConfig.ChannelCounts[(int)ELayer.Master], AudioConfig.ChannelCounts[(int)ELayer.Music], AudioConfig.ChannelCounts[(int)ELayer.Effect], AudioConfig.ChannelCounts[(int)ELayer.UI] });

            // note: default channel configurations
            GameID[] mixingGroupIds = new[] { GameID.SfxMusicPause, GameID.SfxMusicSpecialAbility, GameID.SfxMusic, GameID.SfxEffect, GameID.SfxUi };

            // note: remember default volumes
            m_mixingGroupDefaultVolumes = new BBDictionary<GameID, float>(mixingGroupIds.Length);
            // All five mixing groups default to full volume, and these values seed the other two
            // group dictionaries.
            m_mixingGroupDefaultVolumes[GameID.SfxMusicPause] = 1.0f; // dependent
            m_mixingGroupDefaultVolumes[GameID.SfxMusicSpecialAbility] = 1.0f; // dependent
            m_mixingGroupDefaultVolumes[GameID.SfxMusic] = 1.0f;
            m_mixingGroupDefaultVolumes[GameID.SfxEffect] = 1.0f;
            m_mixingGroupDefaultVolumes[GameID.SfxUi] = 1.0f;

            // note: copy all references
            m_mixingGroupVolumes = new BBDictionary<GameID, float>(m_mixingGroupDefaultVolumes);
            // Both working dictionaries start from the defaults: one for the mix-state manager and
            // one for the ducking system.
            m_mixingGroupDuckingVolumes = new BBDictionary<GameID, float>(m_mixingGroupDefaultVolumes);

            // note: create holder
            GameObject holder = new GameObject("UnusedAudioSource", typeof(AudioThreeDSource), typeof(DontDestroy));

            // note: set up factory
            m_audioSourceFactory = new AudioSourceFactory(holder.transform);

            // note: set up parent
            foreach (AudioSource audioSource in m_audioSourceFactory.GetAction())
            {
                // Each source the factory collected from the holder follows the holder's position
                // and plays non-looped without Doppler shift.
                audioSource.GetComponent<AudioThreeDSource>().ParentTransform = holder.transform;
                audioSource.loop = false;
                audioSource.dopplerLevel = 0.0f;
            }

            // note: setup state manager
            GameDB.SubDB mixingGroupDb = m_gameDb.GetSubDB(typeof(AudioMixingGroupDef));

            // Read-only wrapper over m_playing, handed to the ducking system so it can see
            // playbacks without changing the list.
            ReadOnlyCollection<PlayingInfo> playing = new ReadOnlyCollection<PlayingInfo>(m_playing);
            m_mixStateManager = new MixGroupDuckingManager(ref m_mixingGroupVolumes, mixingGroupDb);
            m_duckingSystem = new DuckingSystemManager(ref m_mixingGroupDuckingVolumes, mixingGroupDb, playing);

            // PlayerPrefs.GetFloat returns 0 for a missing key, so both a missing key and a stored
            // 0 fall back to the Master entry of ChannelCounts.
            float soundLevelSettings = PlayerPrefs.GetFloat("SoundLevelSettings");
            if (Math.Abs(soundLevelSettings) < Mathf.Epsilon)
            {
                soundLevelSettings = AudioConfig.ChannelCounts[(int)ELayer.Master];
            }
            // Runs after the pools exist, so UpdateVolumes can walk them. With nothing playing
            // yet, it only writes the slot and raises OnChannelVolumeChanged.
            SetVolume(ELayer.Master, soundLevelSettings);
        }

        private void OnPause(bool _isPaused)
        {
            m_isPaused = _isPaused;
            if (_isPaused)
            {
                m_allowSlowMotionAfterPauseTimeTick = AllowSlowMotionAfterPauseTime;
            }
        }

        private void UpdatePitchAccordingToTimeScale(float _timeScale)
        {
            // Pitch compensates for the time scale: at 0.5 a playing effect channel gets pitch 2.
            // At 1 nothing is changed here, and PlayOnChannel sets pitch back to 1 when a channel
            // starts a new sound.
            using (SwitchChannelsToEnumerator switchCtx
                   = m_effectChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    AudioSource audioSource = switchCtx.Current;
                    AudioManager.PlayingInfo playing = audioSource.Equals(null) ? null : audioSource.GetComponent<PingPongBackClip>().Playing;
                    if (playing != null && !playing.Equals(null) && _timeScale < 1.0f - Mathf.Epsilon)
                    {
                        audioSource.pitch = 1.0f / _timeScale;
                    }
                }
            }

            using (SwitchChannelsToEnumerator switchCtx
                   = m_uiChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    AudioSource audioSource = switchCtx.Current;
                    AudioManager.PlayingInfo playing = audioSource.Equals(null) ? null : audioSource.GetComponent<PingPongBackClip>().Playing;
                    // UI channels whose handle strategy applies to UI channels keep their pitch.
                    if (playing != null && !playing.Equals(null) && !playing.AudioHandle.StoppedFinishedStrategy.AppliesToUiChannels())
                    {
                        if (_timeScale < 1.0f - Mathf.Epsilon)
                        {
                            audioSource.pitch = 1.0f / _timeScale;
                        }
                    }
                }
            }

            using (SwitchChannelsToEnumerator switchCtx = m_musicChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    AudioSource audioSource = switchCtx.Current;
                    // Music channels are adjusted whether or not anything is playing on them.
                    if (_timeScale < 1.0f - Mathf.Epsilon)
                    {
                        audioSource.pitch = 1.0f / _timeScale;
                    }
                }
            }
        }

        private void UpdateSmoothSlowMotionScale(float _timeScale)
        {
            // A negative value marks the first frame of a new scale change, when the direction,
            // the rate and the start value are fixed.
            if (m_smoothTimeScale < 0.0f)
            {
                // note: first iteration with a new timeScale, create smoother factors
                m_slowMotionDirectionIsSlowingDown = _timeScale < Time.timeScale;
                m_slowMotionFactorIncrease = m_slowMotionDirectionIsSlowingDown
                    ? -AudioConfig.ChannelCounts[(int)ELayer.SlowMotion]
                    : AudioConfig.ChannelCounts[(int)ELayer.SlowMotionExit];
                m_smoothTimeScale = Time.timeScale;
                m_slowMotionTick = 0.0f;
            }

            // note: need subtraction since it's smoothed: reason: on slow-motion enter goes to 0 then task switch to minimum allowed timescale again
            m_slowMotionTick -= Time.unscaledDeltaTime;
            while (m_slowMotionTick < 0.0f)
            {
                m_slowMotionTick += SlowMotionInterval;
                // Clamped to [target, 1]. Slowing from 1 to 0.5 with a rate of 5 lowers it by 0.1
                // per step and reaches 0.5 after five steps. When speeding up, the lower bound is
                // the target, so the first step already lifts it to at least the target.
                m_smoothTimeScale = Mathf.Clamp(m_smoothTimeScale + m_slowMotionFactorIncrease * SlowMotionInterval, _timeScale, 1.0f);
            }

            using (SwitchChannelsToEnumerator switchCtx
                   = m_effectChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    PlayingInfo playing = switchCtx.Current.GetComponent<PingPongBackClip>().Playing;
                    if (playing != null && !playing.Equals(null))
                    {
                        if (m_slowMotionDirectionIsSlowingDown)
                        {
                            if (_timeScale < 1.0f - Mathf.Epsilon)
                            {
                                // While the target is below 1, the pitch set this frame by
                                // UpdatePitchAccordingToTimeScale is divided by the smoothed
                                // scale: pitch 2 at target 0.5 with a smoothed 0.8 becomes 2.5.
                                switchCtx.Current.pitch = switchCtx.Current.pitch / m_smoothTimeScale;
                            }
                        }
                        else
                        {
                            if (_timeScale < 1.0f - Mathf.Epsilon)
                            {
                                switchCtx.Current.pitch = switchCtx.Current.pitch / m_smoothTimeScale;
                            }
                        }
                    }
                }
            }

            using (SwitchChannelsToEnumerator switchCtx
                   = m_uiChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    PlayingInfo playing = switchCtx.Current.GetComponent<PingPongBackClip>().Playing;
                    // As in UpdatePitchAccordingToTimeScale, UI handles whose strategy applies to
                    // UI channels are left alone.
                    if (playing != null
                        && !playing.Equals(null)
                        && !playing.AudioHandle.StoppedFinishedStrategy.AppliesToUiChannels())
                    {
                        if (m_slowMotionDirectionIsSlowingDown)
                        {
                            if (_timeScale < 1.0f - Mathf.Epsilon)
                            {
                                switchCtx.Current.pitch = switchCtx.Current.pitch / m_smoothTimeScale;
                            }
                        }
                        else
                        {
                            if (_timeScale < 1.0f - Mathf.Epsilon)
                            {
                                switchCtx.Current.pitch = switchCtx.Current.pitch / m_smoothTimeScale;
                            }
                        }
                    }
                }
            }

            using (SwitchChannelsToEnumerator musicIterator
                   = m_musicChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (musicIterator.MoveNext())
                {
                    // Music channels get the same division with no check for a playing sound.
                    if (m_slowMotionDirectionIsSlowingDown)
                    {
                        if (_timeScale < 1.0f - Mathf.Epsilon)
                        {
                            musicIterator.Current.pitch = musicIterator.Current.pitch / m_smoothTimeScale;
                        }
                    }
                    else
                    {
                        if (_timeScale < 1.0f - Mathf.Epsilon)
                        {
                            musicIterator.Current.pitch = musicIterator.Current.pitch / m_smoothTimeScale;
                        }
                    }
                }
            }
        }

        private void Stop(AudioHandle _handle)
        {
            if (_handle != null && !_handle.Equals(null))
            {
                _handle.Stop();
            }
        }

        private void VolumeChanged()
        {
            // note: i think these summands shouldn't exceed the max value 1.0f
            if (AudioConfig.AudioSources != null)
            {
                // Runs only while AudioConfig.AudioSources is set. PrivateInit sets it to null
                // after copying the templates, so this loop is skipped unless something sets it
                // again.
                foreach (AudioSource channel in AudioConfig.AudioSources)
                {
                    foreach (float volume in m_channelVolumes)
                    {
                        channel.volume += m_volume * volume;
                    }
                }
            }

            UpdateVolumes();
            // Listeners get the four slots by position, in the order master, music, effect, UI.
            OnVolumeChanged.Invoke(m_channelVolumes[0], m_channelVolumes[1], m_channelVolumes[2], m_channelVolumes[3]);
        }

        private void UpdateVolumes()
        {
            using (SwitchChannelsToEnumerator switchCtx
                   = m_effectChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    // Effect and UI channels are updated whenever a playback is recorded on them;
                    // music channels also need a clip.
                    PlayingInfo playing = switchCtx.Current.GetComponent<PingPongBackClip>().Playing;
                    if (playing != null && !playing.Equals(null))
                    {
                        UpdateVolume(playing.AudioHandle);
                    }
                }
            }

            using (SwitchChannelsToEnumerator switchCtx
                   = m_uiChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    PlayingInfo playing = switchCtx.Current.GetComponent<PingPongBackClip>().Playing;
                    if (playing != null && !playing.Equals(null))
                    {
                        UpdateVolume(playing.AudioHandle);
                    }
                }
            }

            using (SwitchChannelsToEnumerator switchCtx
                   = m_musicChannels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    PlayingInfo playing = switchCtx.Current.GetComponent<PingPongBackClip>().Playing;
                    if (playing != null
                        && !playing.Equals(null)
                        && switchCtx.Current.clip != null)
                    {
                        UpdateVolume(playing.AudioHandle);
                    }
                }
            }
        }

        private void UpdateVolume(AudioHandle _handle)
        {
            // Handles whose strategy applies to UI channels take master times the UI slot. The
            // others take master times the level of the first mixing group, in the dictionary's
            // enumeration, that the controller belongs to, and keep their volume when they belong
            // to none. This sets the handle's own Volume, which PingPongBackClip then multiplies
            // by the controller and options volumes.
            if (_handle.StoppedFinishedStrategy.AppliesToUiChannels())
            {
                _handle.Volume = m_volume * m_channelVolumes[(int)ELayer.UI];
            }
            else
            {
                foreach (KeyValuePair<GameID, float> kvp in m_mixingGroupVolumes)
                {
                    if (_handle.AudioController.BelongsToGroup(kvp.Key))
                    {
                        _handle.Volume = m_volume * kvp.Value;
                        break;
                    }
                }
            }
        }

        private void SetDefaultChannelSettings(AudioSource _channel)
        {
            // Every channel starts logarithmic; the music branch of PrivateInit can switch its
            // channel to linear afterwards.
            _channel.rolloffMode = AudioRolloffMode.Logarithmic;
            if (_channel.GetComponent<PingPongBackClip>() == null)
            {
                _channel.gameObject.AddComponent<PingPongBackClip>(); // note: tracks what plays on the channel
            }
        }

        private void StopAudioHandleOnChannel(AudioSource _audioSource)
        {
            if (_audioSource.gameObject.GetComponent<PingPongBackClip>() != null)
            {
                PlayingInfo playing = _audioSource.gameObject.GetComponent<PingPongBackClip>().Playing;
                if (playing != null && !playing.Equals(null))
                {
                    RemovePlaying(playing);
                    return;
                }
            }

            _audioSource.Stop();
            _audioSource.volume = 0.0f;
        }

        private void RemovePlaying(PlayingInfo _playing)
        {
            // The channel and the handle are stopped first, then all raw sounds of the handle are
            // unloaded. The cast holds for handles from CreateHandle, whose LoadStrategyAll is an
            // ILoadStrategyUnloadAll.
            _playing.AudioSource.Stop();
            _playing.AudioHandle.Stop();

            ((ILoadStrategyUnloadAll)_playing.AudioHandle.LoadStrategy).UnloadAll();
            // Because the handle is cleared before EndPlaying, EndPlaying frees the channel and
            // drops the entry but finds no handle whose mix state it could stop.
            _playing.AudioHandle = null;
            _playing.RawSoundLoadDef = SRawSoundLoadDef.Invalid;
            EndPlaying(_playing);
        }

        private partial class AudioHandle : IAudioLoadHandle, IAudioPlayHandle, IAudioHandle
        {
            private static readonly Type[] OnFinishedPlayingTypes = { typeof(SRawSoundLoadDef) };
            private static readonly Type[] OnSheduledPlayTypes = { typeof(SRawSoundLoadDef) };

            /// <summary>
            /// One fader per handle, made in the constructor and exposed as VolumeFader.
            /// </summary>
            private VolumeFader m_volumeFader;
            /// <summary>
            /// Channel this handle plays on. OnStarted sets it and OnStopped and OnFinished clear
            /// it, so PlaybackTime, PlaybackLength and DetachChannelFromParent see no channel
            /// outside a playback.
            /// </summary>
            private AudioSource m_audioSource;

            public AudioHandle(AudioController _controller, ILoadStrategy _loadStrategy, IStoppedFinishedStrategy _stoppedFinishedStrategy)
            {
                AudioController = _controller;
                LoadStrategy = _loadStrategy;
                StoppedFinishedStrategy = _stoppedFinishedStrategy;
                m_volumeFader = new VolumeFader(this);
            }

            public AudioController AudioController { get; private set; }

            public ILoadStrategy LoadStrategy { get; private set; }

            public IStoppedFinishedStrategy StoppedFinishedStrategy { get; private set; }

            /// <summary>
            /// One-shot flag: SchedulePlayOnLoadReady sets it, and OnIsReadyToPlay clears it before
            /// playing.
            /// </summary>
            public bool ShouldPlayOnLoadReady { get; set; }

            public bool UnloadOnPlayFailed { get; set; } // #conditionalplayback#

            /// <summary>
            /// Set by Play and OnStarted; OnIsReadyToPlay replays with this value.
            /// </summary>
            public bool Loop { get; private set; }

            public PlayResult LastPlayResult { get; private set; }

            /// <summary>
            /// Reads and writes the current strategy's OnFinished, so listeners live on the
            /// strategy and move only when ChangeStoppedFinishedStrategy carries them over.
            /// </summary>
            public SimpleDelegate OnFinishedEvent { get { return StoppedFinishedStrategy.OnFinished; } set { StoppedFinishedStrategy.OnFinished = value; } }

            public SimpleDelegate OnScheduledPlay { get; set; }

            public void ChangeStoppedFinishedStrategy(EStoppedFinishedStrategy _eStrategy)
            {
                // The factory copies OnFinished from the old strategy through OnFinishedEvent, and
                // OnScheduledPlay is saved here and put back, so both survive the swap.
                SimpleDelegate onScheduledPlay = StoppedFinishedStrategy.OnScheduledPlay;
                StoppedFinishedStrategy = FactoryStoppedFinishedStrategy.CreateStrategyByEnum(_eStrategy, this);
                StoppedFinishedStrategy.OnScheduledPlay = onScheduledPlay;
            }

            public void Load()
            {
                LoadStrategy.Load();
            }

            public void Unload()
            {
                LoadStrategy.Unload();
            }

            public void SchedulePlayOnLoadReady()
            {
                ShouldPlayOnLoadReady = true;
            }
            // note: not called on _LoadCompleted

            // note: not safe against multiple loads! -> lock here or set vars by value assignment ()
            public void OnIsReadyToPlay(params object[] _objects)
            {
                // Acts once per schedule: the flag is cleared, and the strategy plays with the
                // stored Loop. With UnloadOnPlayFailed set, a failed result unloads the sounds.
                // OnScheduledPlay runs whether the play succeeded or not.
                if (ShouldPlayOnLoadReady)
                {
                    ShouldPlayOnLoadReady = false;
                    LastPlayResult = StoppedFinishedStrategy.PlayLooped(Loop);
                    if (UnloadOnPlayFailed) // #conditionalplayback#
                    {
                        if (!LastPlayResult.IsSuccess())
                        {
                            Unload();
                            ShouldPlayOnLoadReady = false;
                        }
                    }
                    if (OnScheduledPlay != null)
                    {
                        OnScheduledPlay.Invoke();
                    }
                }
            }

            public void Stop()
            {
                // The strategy stops the playback first. The fader is then told to stop, which
                // leaves the volume where the fade had brought it.
                StoppedFinishedStrategy.Stop();
                m_volumeFader.Stop();
            }

            /// <summary>
            /// Raw handle level. CreateHandle sets it to 1, UpdateVolume and the fader change it,
            /// and PingPongBackClip multiplies it into the channel volume every frame.
            /// </summary>
            public float Volume { get; set; }

            public float Pitch { private get; set; }

            public bool IsPlaying { get; private set; }

            public void OnStopped(SRawSoundLoadDef _soundLoadDef)
            {
                m_audioSource = null;
                // OnStopped calls OnIsReadyToPlay, so a play scheduled on load readiness starts as
                // soon as the previous playback stops.
                OnIsReadyToPlay();
                IsPlaying = false;
            }

            public void OnFinished(SRawSoundLoadDef _soundLoadDef)
            {
                // Unlike OnStopped, a natural end does not run a scheduled play.
                m_audioSource = null;
                IsPlaying = false;
            }
        }

        public class PlayResult
        {
            /// <summary>
            /// Each outcome is one shared instance, and the constructor is private, so no other
            /// results exist.
            /// </summary>
            public static readonly PlayResult SuccessPlayOnReadyScheduled = new PlayResult(EPlayResult.SuccessPlayOnReadyScheduled);
            public static readonly PlayResult SuccessPlayDelayed = new PlayResult(EPlayResult.SuccessPlayDelayed);
            public static readonly PlayResult Success = new PlayResult(EPlayResult.Success);
            public static readonly PlayResult Failed = new PlayResult(EPlayResult.Failed);
            public static readonly PlayResult FailedNoAvailableChannels = new PlayResult(EPlayResult.FailedNoAvailableChannels);
            public static readonly PlayResult FailedNotReadyToPlayYet = new PlayResult(EPlayResult.FailedNotReadyToPlayYet);

            private enum EPlayResult
            {
                Success = 0,
                SuccessPlayOnReadyScheduled,
                SuccessPlayDelayed,
                /// <summary>
                /// Values below Failed (50) count as success in IsSuccess. Success is 0 and the
                /// scheduled and delayed results are 1 and 2, while FailedNoAvailableChannels and
                /// FailedNotReadyToPlayYet are 51 and 52.
                /// </summary>
                Failed = 50,
                FailedNoAvailableChannels,
                FailedNotReadyToPlayYet
            }

            private readonly EPlayResult m_ePlayResult;

            private PlayResult(EPlayResult _ePlayResult)
            {
                m_ePlayResult = _ePlayResult;
            }

            /// <summary> True when the sound plays, or will once loaded or after its delay. </summary>
            public bool IsSuccess()
            {
                return m_ePlayResult < EPlayResult.Failed;
            }
        }

        public interface IMixGroupCarrier
        {
            GameID MixGroup { get; }
        }

        /// <summary>
        /// Ducking entries remember the carrier object itself. This class does not override Equals,
        /// so a Stop matches a Start only when given the same carrier instance, which is why
        /// handles keep theirs in MixState.
        /// </summary>
        public class MixGroupCarrier : IMixGroupCarrier
        {
            public MixGroupCarrier(GameID _mixGroup)
            {
                MixGroup = _mixGroup;
            }

            public GameID MixGroup { get; private set; }
        }

        public interface IPlayingInfo : IMixGroupCarrier
        {
            IAudioHandle IAudioHandle { get; }
        }

        private partial class PlayingInfo : IMixGroupCarrier, IPlayingInfo
        {
            /// <summary>
            /// Links one playback to its channel and raw sound. RemovePlaying clears the handle and
            /// the sound, and EndPlaying clears the channel's PingPongBackClip reference to it.
            /// </summary>
            public AudioHandle AudioHandle;
            public AudioSource AudioSource;
            public SRawSoundLoadDef RawSoundLoadDef;
        }

        public partial class DuckingSystemManager : MixGroupDuckingManager
        {
            private const int QSamples = 2048;
            private const float RefValue = 0.1f;
            private const float UpdateInterval = 0.04f;

            private readonly float[] m_floats;
            private readonly ReadOnlyCollection<PlayingInfo> m_playing;
            private float m_updateTick;

            public bool UseAudioOutputData { set; private get; }

            public override void Start(IMixGroupCarrier _carrier)
            {
            }

            public override void Update()
            {
            }

            private void UpdateAudioOutputData()
            {
                m_updateTick += Time.deltaTime;
                if (m_updateTick > UpdateInterval)
                {
                    m_updateTick -= UpdateInterval;
                    AudioListener.GetOutputData(m_floats, (int)ELayer.Music);
                }
            }

            private void HandleCheckOnGroup(float _value, IPlayingInfo _playing)
            {
                if (_value > RefValue
                    && _playing.IAudioHandle.IsPlaying)
                {
                    Start(_playing);
                }
                else
                {
                    Stop(_playing);
                }
            }
        }

        /// <summary>
        /// Fades mixing-group volumes down while a carrier asks for ducking, and back to 1 after it
        /// lets go. Start adds an entry to m_running and m_ducked and runs a fade toward the
        /// configured level. Stop flags the matching entry, and Update turns each flagged entry
        /// into an immediate set to the PauseEffect level plus a stay timer. When the timer runs
        /// out, the entry leaves m_ducked and the group fades back to 1 over the PauseEffect time,
        /// after which the entry leaves m_running.
        /// </summary>
        public class MixGroupDuckingManager
        {
            /// <summary>
            /// Entries whose fade or stay is still pending; Update scans this list from the end.
            /// </summary>
            protected readonly List<DuckingData> m_running;
            /// <summary>
            /// Entries added by Start and removed by GetHandleStayState when their stay timer ends.
            /// </summary>
            protected readonly List<DuckingData> m_ducked;

            protected readonly GameDB.SubDB m_subDb;

            /// <summary>
            /// Group volumes these fades write; the constructor keeps the dictionary it is given.
            /// </summary>
            protected readonly Dictionary<GameID, float> m_volumes;

            public MixGroupDuckingManager(ref BBDictionary<GameID, float> _volumes, GameDB.SubDB _subDb)
            {
                m_running = new List<DuckingData>();
                m_ducked = new List<DuckingData>();
                m_subDb = _subDb;
                m_volumes = _volumes;
            }

            public void SetVolume(GameID _eMixingGroups, float _volume)
            {
                m_volumes[_eMixingGroups] = _volume;
            }

            public virtual void Start(IMixGroupCarrier _carrier)
            {
                // A carrier's group may match both checks below, and then two entries are started.
                if (m_subDb.IsEntryOf(GameID.SfxMusicPause, _carrier.MixGroup))
                {
                    // note: reason: while menu is open, ducking is disabled, enabled at start input
                    if (!PauseMan.Instance().IsPaused || GameInputLux.Instance().TapMapping.TapUsed)
                    {
                        // Pause ducking starts only when the game is not paused or the tap mapping
                        // reports its tap as used. The configured PauseDucking value serves as
                        // both the target level and the fade time.
                        Start(GameID.SfxMusicPause, AudioConfig.ChannelCounts[(int)ELayer.PauseDucking], AudioConfig.ChannelCounts[(int)ELayer.PauseDucking], _carrier);
                    }
                }

                if (m_subDb.IsEntryOf(GameID.SfxMusicSpecialAbility, _carrier.MixGroup))
                {
                    // Special-ability ducking has no pause condition and likewise uses one
                    // configured value for both level and time.
                    Start(GameID.SfxMusicSpecialAbility, AudioConfig.ChannelCounts[(int)ELayer.SpecialAbilityDucking], AudioConfig.ChannelCounts[(int)ELayer.SpecialAbilityDucking], _carrier);
                }
            }

            public virtual void Stop(IMixGroupCarrier _carrier)
            {
                if (m_subDb.IsEntryOf(GameID.SfxMusicPause, _carrier.MixGroup))
                {
                    Stop(GameID.SfxMusicPause, _carrier);
                }

                if (m_subDb.IsEntryOf(GameID.SfxMusicSpecialAbility, _carrier.MixGroup))
                {
                    Stop(GameID.SfxMusicSpecialAbility, _carrier);
                }
            }

            public virtual void Update()
            {
                // Walks from the end. The i < m_running.Count test keeps the index valid if the
                // list shrinks while the loop runs.
                for (int i = m_running.Count - 1; i >= 0 && i < m_running.Count; i--)
                {
                    DuckingData data = m_running[i];
                    if (data.ShouldStop)
                    {
                        // The flag is shared by Update, the running fade and the stay timer, and
                        // whichever reads it first clears it.
                        data.ShouldStop = false;

                        // A zero time makes GetFadeState set the level at once, without removing
                        // the entry.
                        CoroutineHelper.CreateAndStart(GetFadeState(data, AudioConfig.ChannelCounts[(int)ELayer.PauseEffect], 0.0f));
                        CoroutineHelper.CreateAndStart(GetHandleStayState(data));
                    }
                }
            }

            protected void Start(GameID _eMixingGroups, float _toVolume, float _time, IMixGroupCarrier _startedBy)
            {
                DuckingData data = new DuckingData
                {
                    MixingGroups = _eMixingGroups,
                    StartedBy = _startedBy
                };
                data.Generator = GetFadeState(data, _toVolume, _time);
                // Every call adds a new entry, even for a carrier that is already ducking; Stop
                // then flags only the first match.
                m_running.Add(data);

                CoroutineHelper.CreateAndStart(data.Generator);
                m_ducked.Add(data);
            }

            protected void Stop(GameID _eMixingGroups, IMixGroupCarrier _startedBy)
            {
                // Only the first running entry with the same group and the same carrier is
                // flagged.
                for (int i = 0; i < m_running.Count; i++)
                {
                    DuckingData data = m_running[i];
                    if (data.MixingGroups.Equals(_eMixingGroups) && data.StartedBy.Equals(_startedBy))
                    {
                        data.ShouldStop = true;
                        break;
                    }
                }
            }

            private IEnumerator GetHandleStayState(DuckingData _data)
            {
                // Counts FadeStayTime down in unscaled time. A new stop request during the wait
                // restarts the count, so repeated stops keep the group ducked.
                float time = _data.FadeStayTime;
                while (time > 0.0f)
                {
                    if (_data.ShouldStop)
                    {
                        _data.ShouldStop = false;
                        time = _data.FadeStayTime;
                    }

                    yield return null;
                    time -= Time.unscaledDeltaTime;
                }

                // The entry leaves m_ducked before the fade back but stays in m_running until that
                // fade finishes.
                for (int i = 0; i < m_ducked.Count; ++i)
                {
                    if (m_ducked[i].Equals(_data))
                    {
                        m_ducked.RemoveAt(i);
                        break;
                    }
                }

                CoroutineHelper.CreateAndStart(GetFadeState(_data, 1.0f, AudioConfig.ChannelCounts[(int)ELayer.PauseEffect], true));
            }

            private IEnumerator GetFadeState(DuckingData _data, float _toVolume, float _time, bool _removeWhenFinished = false)
            {
                // The direction comes from comparing the target with the current level. A
                // non-positive time writes the target at once and skips the loop.
                _data.DirectionReduce = _toVolume < m_volumes[_data.MixingGroups];
                if (_time <= 0.0f)
                {
                    m_volumes[_data.MixingGroups] = _toVolume;
                }
                _data.Volume = m_volumes[_data.MixingGroups];
                while (_time > 0.0f)
                {
                    // A stop during the fade reverses it: the level is set back to the last
                    // recorded value, and the target becomes 1 if it was exactly 0, and 0
                    // otherwise.
                    if (_data.ShouldStop)
                    {
                        _data.ShouldStop = false;
                        _data.DirectionReduce = _toVolume > m_volumes[_data.MixingGroups];
                        
                        // note: _data.Volume should, was set in target but not volume
                        m_volumes[_data.MixingGroups] = _data.Volume; // note: correct volume

                        _toVolume = /* reversed direction */ (_toVolume == 0.0f ? 1.0f : 0.0f);
                    }

                    // The level moves by the frame's unscaled time, that is 1 per second, and
                    // never passes the target; the loop ends when _time is used up. Fading from 1
                    // to 0.3 over 0.5 s reaches 0.5 and then jumps to 0.3 at the end.
                    if (_data.DirectionReduce)
                    {
                        m_volumes[_data.MixingGroups] = Mathf.Max(m_volumes[_data.MixingGroups] - Time.unscaledDeltaTime, _toVolume);
                    }
                    else
                    {
                        m_volumes[_data.MixingGroups] = Mathf.Min(m_volumes[_data.MixingGroups] + Time.unscaledDeltaTime, _toVolume);
                    }
                    _data.Volume = m_volumes[_data.MixingGroups];

                    _time -= Time.unscaledDeltaTime;
                    yield return null;
                }
                // The target is always written at the end, so the group ends exactly on it.
                m_volumes[_data.MixingGroups] = _toVolume;
                _data.Volume = _toVolume;

                if (_removeWhenFinished)
                {
                    // Only the fade back after the stay, started with _removeWhenFinished, removes
                    // the entry.
                    for (int i = 0; i < m_running.Count; ++i)
                    {
                        if (m_running[i].Equals(_data))
                        {
                            m_running.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            protected class DuckingData
            {
                public bool DirectionReduce;
                public IMixGroupCarrier StartedBy;
                /// <summary>
                /// Read from the configuration when each entry is created.
                /// </summary>
                public float FadeStayTime = AudioConfig.ChannelCounts[(int)ELayer.PauseFadeStayTime];
                public IEnumerator Generator; // <==> MixingGroups
                public GameID MixingGroups; // <==> Generator
                public bool ShouldStop;
                public float Volume;
            }
        }

        private partial class VolumeFader : IVolumeFader
        {
            /// <summary>
            /// Set by Stop and read by the running fade; a new fade clears it when it begins.
            /// </summary>
            private bool m_shouldStop;
            /// <summary>
            /// Generation counter: each fade takes the next number, and an older fade that sees a
            /// newer number quits without writing its final volume or clearing IsRunning.
            /// </summary>
            private int m_fadeCount;
            private AudioManager.AudioHandle m_handle;

            public VolumeFader(AudioHandle _handle)
            {
                m_handle = _handle;
            }

            public IEnumerator Coroutine { get; private set; }

            public bool IsRunning { get; private set; }

            public void Start(float _volumeTo, float _time)
            {
                // A running fade is flagged to stop; the new one also bumps the generation, so the
                // old coroutine ends either way.
                if (IsRunning)
                {
                    Stop();
                }

                Coroutine = FadeVolume(_volumeTo, _time);
                CoroutineHelper.CreateAndStart(Coroutine);
            }

            public void Stop()
            {
                // The fade exits on its next frame, leaving the volume where it got to.
                m_shouldStop = true;
            }
        }

        /// <summary> A handle on the controller of this id, to load and play it. </summary>
        public IAudioHandle CreateHandle(GameID _controllerId)
        {
            // Goes through GetController, so an unknown id gives a handle with no controller,
            // which fails to play.
            return CreateHandle(GetController(_controllerId), _controllerId);
        }

        /// <summary> Plays the controller of this id, ducking the mixing groups of the mix state; _onStarted is called when it starts. </summary>
        public IAudioHandle Play(GameID _controllerId, GameID _mixState, SimpleDelegate.Callback _onStarted, bool _loop, float _delay)
        {
            AudioHandle handle = CreateHandle(GetController(_controllerId), _controllerId);
            if (_onStarted != null)
            {
                // The callback is attached before playing, so OnIsReadyToPlay can also run it if
                // the handle later plays on load readiness.
                handle.OnScheduledPlay = new SimpleDelegate(typeof(SRawSoundLoadDef));
                handle.OnScheduledPlay.Add(_onStarted);
            }
            handle.Play(_loop, null, _delay);
            // True only when PlayOnChannel succeeded, immediately or delayed. On failure no
            // ducking starts and the callback is not run here.
            if (handle.IsPlaying)
            {
                // A new carrier per playback. Keeping it in MixState lets EndPlaying stop exactly
                // this ducking later.
                handle.MixState = new MixGroupCarrier(_mixState);
                m_mixStateManager.Start(handle.MixState);
                if (handle.OnScheduledPlay != null)
                {
                    // Runs synchronously, before this method returns the handle to the caller.
                    handle.OnScheduledPlay.Invoke(handle.CurrentSound);
                }
            }
            return handle;
        }

        /// <summary> Plays a controller once on a channel of its layer. </summary>
        internal IAudioHandle PlayController(AudioController _controller)
        {
            // Plays without looping, on a free channel of the controller's layer, with no delay.
            AudioHandle handle = CreateHandle(_controller, _controller.Id);
            handle.Play();
            return handle;
        }

        internal PlayResult PlayLooped(IStoppedFinishedStrategy _strategy, bool _loop)
        {
            AudioHandle handle = _strategy.Handle as AudioHandle;
            // Used by the strategies: a handle not made here yields Failed; otherwise the sound
            // plays on a free channel of its layer with no delay.
            return handle == null ? PlayResult.Failed : PlayOnChannel(handle, _loop, null, 0.0f);
        }

        /// <summary> Stops what the strategy's handle plays, unless the strategy lets it play to its end. </summary>
        internal void StopPlayback(IStoppedFinishedStrategy _strategy)
        {
            StoppedFinishedStrategyBase strategy = _strategy as StoppedFinishedStrategyBase;
            // A strategy that does not stop playback leaves the sound running to its end, when
            // OnChannelFinished reports it.
            if (strategy != null && !strategy.StopsPlayback)
            {
                return;
            }
            // Matches by handle reference; a handle with no current playback returns silently.
            PlayingInfo playing = m_playing.Find(_p => _p.AudioHandle != null && _p.AudioHandle == _strategy.Handle);
            if (playing == null)
            {
                return;
            }
            AudioHandle handle = playing.AudioHandle;
            SRawSoundLoadDef sound = playing.RawSoundLoadDef;
            // The handle and sound are read first, and the channel is freed before the handle and
            // the strategy are told.
            EndPlaying(playing);
            handle.OnStopped(sound);
            _strategy.OnStoppedFinished(sound);
        }

        /// <summary> A handle on this controller (none gives a handle that fails to play). </summary>
        public IAudioHandle CreateHandle(AudioController _controller)
        {
            return CreateHandle(_controller, _controller != null ? _controller.Id : GameID.Invalid);
        }

        private AudioHandle CreateHandle(AudioController _controller, GameID _controllerId)
        {
            // Load strategies call AudioResourceManager.Instance(), which is null until Init, so
            // the resource manager is created here at the latest.
            if (!AudioResourceManager.Initialized)
            {
                AudioResourceManager.Init();
            }
            List<SRawSoundLoadDef> sounds = new List<SRawSoundLoadDef>();
            if (_controller != null && _controller.RawSounds != null)
            {
                // The raw sounds go into a new list owned by the load strategy; a missing
                // controller gives an empty list.
                sounds.AddRange(_controller.RawSounds);
            }
            LoadStrategyAll loadStrategy = new LoadStrategyAll(sounds);
            StoppedFinishedStrategyAll strategy = new StoppedFinishedStrategyAll(loadStrategy);
            AudioHandle handle = new AudioHandle(_controller, loadStrategy, strategy);
            // Strategy and handle need each other, so the back reference is set after both exist.
            strategy.Handle = handle;
            handle.ControllerId = _controllerId;
            handle.Volume = 1.0f;
            return handle;
        }

        private PlayResult PlayOnChannel(AudioHandle _handle, bool _loop, AudioSource _audioSource, float _delay)
        {
            // A disabled manager and a missing controller both report plain Failed.
            if (m_isDisabled || _handle.AudioController == null)
            {
                return PlayResult.Failed;
            }
            // A source passed by the caller skips the free-channel search; whatever plays on it is
            // evicted below.
            AudioSource channel = _audioSource ?? FindFreeChannel(_handle.AudioController.Layer);
            if (channel == null)
            {
                return PlayResult.FailedNoAvailableChannels;
            }
            PingPongBackClip clip = channel.GetComponent<PingPongBackClip>();
            if (clip == null)
            {
                clip = channel.gameObject.AddComponent<PingPongBackClip>();
            }
            // Whatever played on the channel is evicted through RemovePlaying, which also unloads
            // its raw sounds.
            if (clip.Playing != null)
            {
                RemovePlaying(clip.Playing);
            }

            PlayingInfo playing = new PlayingInfo
            {
                AudioHandle = _handle,
                AudioSource = channel,
                RawSoundLoadDef = _handle.AudioController.NextSound()
            };
            // NextSound picks the raw sound, and the entry is recorded in both the list and the
            // channel's PingPongBackClip before playback starts.
            m_playing.Add(playing);
            clip.Playing = playing;

            channel.loop = _loop;
            // Pitch is reset here because the time-scale code changes it but never sets it back to
            // 1.
            channel.pitch = 1.0f;
            if (_delay > 0.0f)
            {
                // PlayDelayed starts the audio after _delay seconds, but the handle is marked
                // started at once and the result is SuccessPlayDelayed.
                channel.PlayDelayed(_delay);
            }
            else
            {
                channel.Play();
            }
            _handle.OnStarted(channel, playing.RawSoundLoadDef, _loop);
            return _delay > 0.0f ? PlayResult.SuccessPlayDelayed : PlayResult.Success;
        }

        // note: a channel of the layer that plays nothing, else the first channel that plays no loop
        private AudioSource FindFreeChannel(ELayer _layer)
        {
            // Music and UI layers have their own pools; every other layer uses the effect pool.
            PoolEnumeratorConstruct<AudioSource> channels = _layer == ELayer.Music ? m_musicChannels : _layer == ELayer.UI ? m_uiChannels : m_effectChannels;
            AudioSource fallback = null;
            using (SwitchChannelsToEnumerator switchCtx = channels.SwitchChannelsTo(m_swapCondition))
            {
                while (switchCtx.MoveNext())
                {
                    PingPongBackClip clip = switchCtx.Current.GetComponent<PingPongBackClip>();
                    if (clip == null || clip.Playing == null)
                    {
                        // The first idle channel wins at once.
                        return switchCtx.Current;
                    }
                    // Otherwise the first busy channel playing a non-looping sound is kept as a
                    // fallback. Looping sounds are never displaced, and null means every channel
                    // is looping.
                    if (fallback == null && !clip.Playing.AudioSource.loop)
                    {
                        fallback = switchCtx.Current;
                    }
                }
            }
            return fallback;
        }

        // note: frees the channel of what it plays
        private void EndPlaying(PlayingInfo _playing)
        {
            // The channel may already be gone.
            if (_playing.AudioSource != null)
            {
                _playing.AudioSource.Stop();
                PingPongBackClip clip = _playing.AudioSource.GetComponent<PingPongBackClip>();
                // The reference is cleared only while it still points to this entry, so a channel
                // already taken by a newer playback keeps its reference.
                if (clip != null && clip.Playing == _playing)
                {
                    clip.Playing = null;
                }
            }
            if (_playing.AudioHandle != null && _playing.AudioHandle.MixState != null)
            {
                // The same carrier instance that Play gave to Start is passed back, so exactly
                // that ducking entry is flagged.
                m_mixStateManager.Stop(_playing.AudioHandle.MixState);
                _playing.AudioHandle.MixState = null;
            }
            m_playing.Remove(_playing);
        }

        // note: the sound of a channel played to its end
        private void OnChannelFinished(PlayingInfo _playing)
        {
            // Handle and sound are captured before EndPlaying frees the channel.
            AudioHandle handle = _playing.AudioHandle;
            SRawSoundLoadDef sound = _playing.RawSoundLoadDef;
            EndPlaying(_playing);
            if (handle == null)
            {
                // A handle already cleared by RemovePlaying gets no notification.
                return;
            }
            // Order: the handle marks itself stopped, then OnFinished listeners get the sound,
            // then the strategy handles the end.
            handle.OnFinished(sound);
            if (handle.StoppedFinishedStrategy.OnFinished != null)
            {
                handle.StoppedFinishedStrategy.OnFinished.Invoke(sound);
            }
            handle.StoppedFinishedStrategy.OnStoppedFinished(sound);
        }

        /// <summary>
        /// The volume the options set for the controller's layer (SetVolume: the sound menu's settings, the master one
        /// read from SoundLevelSettings at start): the master volume times the layer's, each within [0, 1] as a channel's volume is.
        /// </summary>
        private float OptionsVolume(AudioController _controller)
        {
            // Without channel volumes, as before PrivateInit fills them, full level is used.
            if (m_channelVolumes == null || m_channelVolumes.Count == 0)
            {
                return 1.0f;
            }
            float master = Mathf.Clamp01(m_channelVolumes[(int)ELayer.Master]);
            int layer = _controller != null ? (int)_controller.Layer : (int)ELayer.Master;
            // Master alone is used for a missing controller, the Master layer, or a layer past the
            // list; otherwise it is master times the layer. Master 0.8 and a layer slot of 0.5
            // give 0.4, and a slot of 1.5 counts as 1.
            return layer > (int)ELayer.Master && layer < m_channelVolumes.Count ? master * Mathf.Clamp01(m_channelVolumes[layer]) : master;
        }

        /// <summary> Keeps what plays on its channel, and reports the end of a sound that does not loop. </summary>
        private class PingPongBackClip : MonoBehaviour
        {
            public PlayingInfo Playing { get; set; }

            private void Update()
            {
                PlayingInfo playing = Playing;
                // Channels with no playback, or whose playback has lost its handle, are left
                // untouched.
                if (playing == null || playing.AudioSource == null || playing.AudioHandle == null)
                {
                    return;
                }
                // Recomputed every frame: handle volume 0.5, controller volume 1 and options
                // volume 0.4 give a channel volume of 0.2.
                playing.AudioSource.volume = playing.AudioHandle.Volume * (playing.AudioHandle.AudioController != null ? playing.AudioHandle.AudioController.Volume : 1.0f)
                    * (m_instance != null ? m_instance.OptionsVolume(playing.AudioHandle.AudioController) : 1.0f);
                // Only non-looping sounds can finish here; a looping sound stays recorded until
                // something stops or replaces it.
                if (!playing.AudioSource.loop && !playing.AudioSource.isPlaying && m_instance != null)
                {
                    m_instance.OnChannelFinished(playing);
                }
            }
        }

        private partial class AudioHandle
        {
            /// <summary>
            /// Fallback id for AudioControllerId when no controller exists.
            /// </summary>
            private GameID m_controllerId;

            public GameID ControllerId
            {
                set { m_controllerId = value; }
            }

            public GameID AudioControllerId
            {
                get { return AudioController != null ? AudioController.Id : m_controllerId; }
            }

            /// <summary>
            /// Raw sound chosen for the latest playback; it is set in OnStarted and passed to the
            /// start callback.
            /// </summary>
            public SRawSoundLoadDef CurrentSound { get; private set; }

            /// <summary> The mix state this handle's playback ducks, stopped when the playback ends. </summary>
            public IMixGroupCarrier MixState { get; set; }

            public IVolumeFader VolumeFader
            {
                get { return m_volumeFader; }
            }

            public float PlaybackTime
            {
                // 0 when the handle is not on a channel.
                get { return m_audioSource != null ? m_audioSource.time : 0.0f; }
            }

            public float PlaybackLength
            {
                // Also 0 when the channel has no clip.
                get { return m_audioSource != null && m_audioSource.clip != null ? m_audioSource.clip.length : 0.0f; }
            }

            public ILoadStrategyEvent LoadStrategyEvent
            {
                get { return LoadStrategy; }
            }

            public GameID GetControllerGameID()
            {
                return AudioControllerId;
            }

            public PlayResult Play(bool _loop = false, AudioSource _audioSource = null, float _delay = 0)
            {
                // Loop is stored before playing, so OnIsReadyToPlay can later replay the same way.
                Loop = _loop;
                LastPlayResult = AudioManager.Instance.PlayOnChannel(this, _loop, _audioSource, _delay);
                return LastPlayResult;
            }

            /// <summary> Lets the channel stay where it is when its parent goes (e.g. a sound of a character that dies). </summary>
            public bool DetachChannelFromParent()
            {
                // False when no channel is attached, that is before OnStarted or after a stop or
                // an end.
                if (m_audioSource == null)
                {
                    return false;
                }
                m_audioSource.transform.parent = null;
                return true;
            }

            public void OnStarted(AudioSource _audioSource, SRawSoundLoadDef _sound, bool _loop)
            {
                m_audioSource = _audioSource;
                CurrentSound = _sound;
                Loop = _loop;
                IsPlaying = true;
                // The same product PingPongBackClip computes each frame, so the channel starts at
                // the right level.
                _audioSource.volume = Volume * (AudioController != null ? AudioController.Volume : 1.0f) * AudioManager.Instance.OptionsVolume(AudioController);
                // A blend stored by Set3DSpatialBlend before the play is applied here.
                _audioSource.spatialBlend = m_spatialBlend;
            }

            private float m_spatialBlend;

            public void Set3DSpatialBlend(float _blend)
            {
                m_spatialBlend = _blend;
                // Applied now when playing; otherwise kept for the next OnStarted.
                if (m_audioSource != null)
                {
                    m_audioSource.spatialBlend = _blend;
                }
            }

            public PlayResult ManualPlay()
            {
                // Plays once, on a free channel, with no delay.
                return Play();
            }

            public void ReleaseAudioHandle()
            {
                Stop();
                Unload();
            }
        }

        public partial class DuckingSystemManager
        {
            public DuckingSystemManager(ref BBDictionary<GameID, float> _volumes, GameDB.SubDB _subDb, IEnumerable<IPlayingInfo> _playing)
                : base(ref _volumes, _subDb)
            {
                // Sample buffer of QSamples floats.
                m_floats = new float[QSamples];
                // The as cast leaves m_playing null unless the sequence is a
                // ReadOnlyCollection<PlayingInfo>, which is what PrivateInit passes.
                m_playing = _playing as ReadOnlyCollection<PlayingInfo>;
            }
        }

        private partial class PlayingInfo
        {
            public GameID MixGroup
            {
                // The controller's mixing group, or GameID.Invalid once the handle or controller
                // is gone; the ducking checks compare against this.
                get { return AudioHandle != null && AudioHandle.AudioController != null ? AudioHandle.AudioController.MixingGroups : GameID.Invalid; }
            }

            public IAudioHandle IAudioHandle
            {
                get { return AudioHandle; }
            }
        }

        private partial class VolumeFader
        {
            // note: moves the handle's volume to _volumeTo in _time seconds of real time
            private IEnumerator FadeVolume(float _volumeTo, float _time)
            {
                IsRunning = true;
                m_shouldStop = false;
                // Taking the next generation number makes any older fade of this fader quit.
                int fade = ++m_fadeCount;
                float volumeFrom = m_handle.Volume;
                float elapsed = 0.0f;
                while (elapsed < _time && !m_shouldStop && fade == m_fadeCount)
                {
                    elapsed += Time.unscaledDeltaTime;
                    // Mathf.Lerp clamps its factor to [0, 1]: fading from 1 to 0 over 2 s gives
                    // 0.75 after 0.5 s of real time. A non-positive _time skips the loop and goes
                    // straight to the end.
                    m_handle.Volume = Mathf.Lerp(volumeFrom, _volumeTo, _time > 0.0f ? elapsed / _time : 1.0f);
                    yield return null;
                }
                // The exact target is written only when the fade ran out without being cancelled.
                if (!m_shouldStop && fade == m_fadeCount)
                {
                    m_handle.Volume = _volumeTo;
                }
                // Only the newest fade clears IsRunning, so a superseded one cannot mark a running
                // fade as finished.
                if (fade == m_fadeCount)
                {
                    IsRunning = false;
                }
            }
        }

        /// <summary>
        /// Makes the stopped/finished strategy of a handle from its kind.
        /// </summary>
        private static class FactoryStoppedFinishedStrategy
        {
            public static IStoppedFinishedStrategy CreateStrategyByEnum(EStoppedFinishedStrategy _eStrategy, IAudioHandle _handle)
            {
                StoppedFinishedStrategyBase strategy;
                // Enum values not listed fall to StoppedFinishedStrategyNone. The as casts give
                // the strategy null when the handle's load strategy is not of the needed type.
                switch (_eStrategy)
                {
                    case EStoppedFinishedStrategy.UnloadAll:
                        strategy = new StoppedFinishedStrategyAll(_handle.LoadStrategyEvent as ILoadStrategyUnloadAll);
                        break;
                    case EStoppedFinishedStrategy.UnloadCurrent:
                        strategy = new StoppedFinishedStrategyCurrent(_handle.LoadStrategyEvent as ILoadStrategy);
                        break;
                    case EStoppedFinishedStrategy.NoStopPlayAndReportFinished:
                        strategy = new StoppedFinishedStrategyNoStop();
                        break;
                    default:
                        strategy = new StoppedFinishedStrategyNone();
                        break;
                }
                strategy.Handle = _handle;
                // OnFinished is read from the handle's current strategy, which is still the old
                // one while ChangeStoppedFinishedStrategy builds the new one.
                strategy.OnFinished = _handle.OnFinishedEvent;
                return strategy;
            }
        }
    }
}
