/*
 * Each static property builds and returns a new GameID from a fixed lowercase,
 * underscore-separated string every time it is read. Nothing is cached or shared, and reading a
 * property has no side effect. Only the string reaches the GameID constructor: editing it changes
 * which id is produced, while renaming the property changes only how callers reach it.
 */
namespace Database
{
    /// <summary> The ids of the audio mixing groups and audio controllers the audio manager and its events name (the ids of their database entries) </summary>
    public partial struct GameID
    {
        /// <summary>
        /// The properties are in ordinal, case-sensitive order of their names, so uppercase names
        /// come before lowercase ones; a new entry placed by that order keeps duplicates next to
        /// each other.
        /// </summary>
        public static GameID NpMusicAnimusAmbient { get { return new GameID("np_music_animus_ambient"); } }

        public static GameID NpMusicAnimusDrone { get { return new GameID("np_music_animus_drone"); } }

        public static GameID NpMusicAnimusIntroFx { get { return new GameID("np_music_animus_intro_fx"); } }

        public static GameID NpMusicBefriendFail { get { return new GameID("np_music_befriend_fail"); } }

        public static GameID NpMusicBefriendSuccess { get { return new GameID("np_music_befriend_success"); } }

        public static GameID NpMusicChasedLoop { get { return new GameID("np_music_chased_loop"); } }

        public static GameID NpMusicCombatEnd { get { return new GameID("np_music_combat_end"); } }

        public static GameID NpMusicCombatLoopEnd { get { return new GameID("np_music_combat_loop_end"); } }

        public static GameID NpMusicCountdownFx { get { return new GameID("np_music_countdown_fx"); } }

        public static GameID NpMusicHiddenExecution { get { return new GameID("np_music_hidden_execution"); } }

        public static GameID NpMusicHitAndRun { get { return new GameID("np_music_hit_and_run"); } }

        public static GameID NpMusicIntroMissionWind { get { return new GameID("np_music_intro_mission_wind"); } }

        public static GameID NpMusicMoodFx { get { return new GameID("np_music_mood_fx"); } }

        public static GameID NpMusicMoodSession { get { return new GameID("np_music_mood_session"); } }

        public static GameID NpMusicRoamingLoop { get { return new GameID("np_music_roaming_loop"); } }

        public static GameID NpMusicRoamingTransition { get { return new GameID("np_music_roaming_transition"); } }

        public static GameID NpMusicSlowmoStart { get { return new GameID("np_music_slowmo_start"); } }

        public static GameID NpMusicSlowmoStop { get { return new GameID("np_music_slowmo_stop"); } }

        public static GameID NpMusicSnapEvade { get { return new GameID("np_music_snap_evade"); } }

        /// <summary>
        /// Here the strings change from the np_music_ form to the sfx_ form; this code gives a
        /// prefix no meaning of its own, since both kinds are just strings passed to the same
        /// constructor.
        /// </summary>
        public static GameID SfxEffect { get { return new GameID("sfx_effect"); } }

        public static GameID SfxMusic { get { return new GameID("sfx_music"); } }

        public static GameID SfxMusicPause { get { return new GameID("sfx_music_pause"); } }

        public static GameID SfxMusicSpecialAbility { get { return new GameID("sfx_music_special_ability"); } }

        public static GameID SfxUi { get { return new GameID("sfx_ui"); } }

        public static GameID SpecialDataAnimusIntroMusic { get { return new GameID("special_data_animus_intro_music"); } }

        public static GameID SpecialDataAnimusOutroMusicFadeOut { get { return new GameID("special_data_animus_outro_music_fade_out"); } }

        /// <summary>
        /// This name starts in lowercase, which is why it sorts after every Pascal-case name above;
        /// callers must use this exact spelling, though its string keeps the sfx_ form of
        /// SfxEffect.
        /// </summary>
        public static GameID sfxCountdownFx { get { return new GameID("sfx_countdown_fx"); } }

        public static GameID sfxRollingLoop { get { return new GameID("sfx_rolling_loop"); } }
    }
}
