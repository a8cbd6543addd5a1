/*
 * Gives a character stats carrier typed player stats. Unlike the NPC stats carrier, it also
 * inherits ISuperBuffsStatsCarrier, so it carries super buff stats as well.
 */
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IPlayerStatsCarrier : 
                ICharacterStatsCarrier, 
                IDefinitionCarrier, 
                IEntityStatsCarrier, 
                IEntity,
                ISuperBuffsStatsCarrier
    {
        PlayerStats PlayerStats { get; }
    }
}
