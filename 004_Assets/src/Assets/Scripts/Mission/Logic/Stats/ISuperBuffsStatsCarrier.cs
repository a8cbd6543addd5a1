using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Stats
{
    public interface ISuperBuffsStatsCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        /// <summary>
        /// Declared new so that this typed member hides any same-named member from the base
        /// interfaces.
        /// </summary>
        new ISuperBuffStats SuperBuffStats { get; }

        /// <summary>
        /// The super buff stats, as the effects that activate and deactivate super buffs name them.
        /// </summary>
        ISuperBuffStats SuperBuffsStatsHandle { get { return SuperBuffStats; } }
    }
}
