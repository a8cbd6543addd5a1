namespace Assets.Scripts.Audio
{
    public enum ELayer
    {
        Invalid = 0,

        /// <summary>
        /// Effect, Music and UI are 1, 2 and 3. Master shares 0 with Invalid, so a switch cannot
        /// list both.
        /// </summary>
        Effect,
        Music,
        UI,

        // note: the master volume is the first of the channel volumes
        Master = Invalid,

        // note: the audio settings past the layers (AudioConfig.ChannelCounts)
        SlowMotion = UI + 1,
        /// <summary>
        /// SlowMotion is 4, so this is 5; adding a layer after UI renumbers every setting below it.
        /// </summary>
        SlowMotionExit,
        PauseDucking,
        SpecialAbilityDucking,
        PauseEffect,
        PauseFadeStayTime
    }
}
