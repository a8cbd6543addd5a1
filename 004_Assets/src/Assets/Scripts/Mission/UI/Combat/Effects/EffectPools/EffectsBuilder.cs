namespace Assets.Scripts.Mission.UI.Combat.Effects.EffectPools
{
    /// <summary>
    /// Builds the combat effects once per game
    /// </summary>
    public static class EffectsBuilder
    {
        public static bool IsInitialized { get; private set; }

        public static void Initialize()
        {
            IsInitialized = true;
        }
    }
}
