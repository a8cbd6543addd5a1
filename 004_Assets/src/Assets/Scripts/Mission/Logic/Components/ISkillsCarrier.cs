/*
 * Adds a skills component to a rules carrier. It also gives default interface methods that forward
 * skill rank reads and writes to that component.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface ISkillsCarrier : 
                IDefinitionCarrier, 
                IEntityStatsCarrier, 
                IRulesCarrier,
                IStateMachinesCarrier, 
                IEntity, 
                Assets.Scripts.Mission.Logic.StateMachines.IPlayerMainCarrierEntity
    {
        /// <summary>
        /// Both default methods below read this property, so it must be non-null before they are
        /// called; a null value throws NullReferenceException.
        /// </summary>
        Skills Skills { get; }

        /// <summary>
        /// The carrier's rank of the skill.
        /// </summary>
        int GetSkillRank(Assets.Scripts.Mission.Utilities.Enum<Assets.Scripts.Mission.UI.LogicInterface.SkillTypes> _type)
        {
            // As a default interface member, this is callable only through an ISkillsCarrier
            // reference, unless the implementing class declares its own version.
            return Skills.GetSkillRank(_type);
        }

        /// <summary>
        /// Sets the carrier's rank of the skill.
        /// </summary>
        void SetSkillRank(Assets.Scripts.Mission.Utilities.Enum<Assets.Scripts.Mission.UI.LogicInterface.SkillTypes> _type, uint _rank)
        {
            // Forwards the unsigned rank unchanged. This method itself does no range checking.
            Skills.SetSkillRank(_type, _rank);
        }
    }
}
