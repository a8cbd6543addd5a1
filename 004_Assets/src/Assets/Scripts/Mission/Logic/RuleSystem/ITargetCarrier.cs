/*
 * Read-write single target entity id for triggers and effects.
 */
namespace Assets.Scripts.Mission.Logic.RuleSystem
{
    public interface ITargetCarrier
    {
        EntityId TargetEntityId { get; set; }
    }
}
