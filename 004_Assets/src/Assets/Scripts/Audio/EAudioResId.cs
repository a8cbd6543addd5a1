namespace Assets.Scripts.Audio
{
    /// <summary> The sounds the HUD loads by resource id (see <see cref="AudioManager.LoadAudio"/>). </summary>
    public enum EAudioResId
    {
        /// <summary> The tick of the on-screen timer running out. </summary>
        UI_TIMER_TICK
    }
}
