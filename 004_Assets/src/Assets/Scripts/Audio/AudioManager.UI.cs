namespace Assets.Scripts.Audio
{
    using global::Database;

    public partial class AudioManager
    {
        private UIAudioController m_uiController;

        /// <summary> The sound events of the user interface (HUD, terminals, debriefing). </summary>
        public UIAudioController UIController
        {
            get { return m_uiController ?? (m_uiController = new UIAudioController()); }
        }

        private string m_loadScreenLoop;

        /// <summary> The audio manager goes with its container's inspector (the game quits): a later use makes a new one. </summary>
        internal static void OnInspectorDestroyed(AudioManagerInspector _inspector)
        {
            if (m_instance != null && m_instance.m_audioManagerInspector == _inspector)
            {
                m_instance = null;
            }
        }

        /// <summary> Plays the menus' music (the animus ambience) as the loop of the loading screens. </summary>
        public void PlayMenuMusic()
        {
            Play(GameID.NpMusicAnimusAmbient);
            m_loadScreenLoop = "Menu";
        }

        /// <summary> Whether a loading screen's loop plays. </summary>
        public bool IsPlayingDownloadScreenloop()
        {
            return m_loadScreenLoop != null;
        }

        /// <summary> The name of the loading screens' loop playing, or null. </summary>
        public string GetCurrentLoadScreenLoop()
        {
            return m_loadScreenLoop;
        }

        /// <summary> Stops every sound playing. </summary>
        public void StopAll()
        {
            foreach (PlayingInfo playing in m_playing.ToArray())
            {
                if (playing.AudioHandle != null)
                {
                    playing.AudioHandle.Stop();
                }
            }
        }

        /// <summary> A sound event of the user interface: posting it plays its audio controller. </summary>
        public class UIAudioEvent
        {
            private readonly GameID m_controllerId;

            public UIAudioEvent(string _controllerId)
            {
                m_controllerId = new GameID(_controllerId);
            }

            /// <summary> Plays the event's sound; the handle stops it. </summary>
            public IAudioHandle PostEvent()
            {
                IAudioHandle handle = Instance.CreateHandle(m_controllerId);
                handle.Play();
                return handle;
            }
        }

        /// <summary> The user interface's sound events, each playing the audio controller of its id. </summary>
        public class UIAudioController
        {
            public readonly UIAudioEvent AlarmTerminalMissionDescription = new UIAudioEvent("ui_alarm_terminal_mission_description");
            public readonly UIAudioEvent DownloadScreenLoaded = new UIAudioEvent("ui_download_screen_loaded");
            public readonly UIAudioEvent AlarmTerminalSupportTimeOut = new UIAudioEvent("ui_alarm_terminal_support_time_out");
            public readonly UIAudioEvent ExitSubPhaseDebriefing = new UIAudioEvent("ui_exit_sub_phase_debriefing");
            public readonly UIAudioEvent ExitUiHUD = new UIAudioEvent("ui_exit_ui_hud");
            public readonly UIAudioEvent GpsObjectiveFailed = new UIAudioEvent("ui_gps_objective_failed");
            public readonly UIAudioEvent GpsObjectiveUpdate = new UIAudioEvent("ui_gps_objective_update");
            public readonly UIAudioEvent GpsObjectiveUpdateTime = new UIAudioEvent("ui_gps_objective_update_time");
            public readonly UIAudioEvent GpsSwipeIn = new UIAudioEvent("ui_gps_swipe_in");
            public readonly UIAudioEvent HUDGpsClick = new UIAudioEvent("ui_hud_gps_click");
            public readonly UIAudioEvent HUDGpsObjectiveAchieved = new UIAudioEvent("ui_hud_gps_objective_achieved");
            public readonly UIAudioEvent HUDMinimapClose1 = new UIAudioEvent("ui_hud_minimap_close_1");
            public readonly UIAudioEvent HUDMinimapClose2 = new UIAudioEvent("ui_hud_minimap_close_2");
            public readonly UIAudioEvent HUDMinimapOpen = new UIAudioEvent("ui_hud_minimap_open");
        }
    }
}
