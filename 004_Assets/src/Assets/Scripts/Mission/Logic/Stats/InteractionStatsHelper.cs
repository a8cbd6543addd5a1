namespace Assets.Scripts.Mission.Logic.Stats
{
    /// <summary>
    ///     The stats helper of the interaction stats (__Start_Mutable_Interaction..)
    /// </summary>
    public class InteractionStatsHelper : StatsHelper<InteractionStatsHelper>
    {
    }
}
