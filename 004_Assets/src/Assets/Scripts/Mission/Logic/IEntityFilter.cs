/*
 * A predicate over entities, tagged with its EEntityFilterType.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface IEntityFilter
    {
        bool Filter(IEntity _entity);

        EEntityFilterType Type { get; }
    }
}
