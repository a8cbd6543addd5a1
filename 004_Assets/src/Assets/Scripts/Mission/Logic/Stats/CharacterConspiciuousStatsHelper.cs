/*
 * Each turn, reads the notoriety stat from the given stats, saturates it, and writes it into the
 * character's current computed stats.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public class CharacterConspiciuousStatsHelper : StatsHelper<CharacterConspiciuousStatsHelper>
    {
        public override void UpdateComputedTurn(IStatValueCollection _stats, IInstanceCarrier _instanceCarrier, int _deltaTurns)
        {
            var conspiciuous = _stats.GetValue<float>(StatTypes.EStatType.Character_Conspicuous_Notoriety);
            // The ?. operator skips the write when the carrier is not a Character, and the
            // saturated value is then dropped.
            conspiciuous= MathUtils.Saturate(conspiciuous);

            (_instanceCarrier as Character)?.ComputeCurrentCharacterStats().SetValue<float>(StatTypes.EStatType.Character_Conspicuous_Notoriety, conspiciuous);
        }
    }
}
