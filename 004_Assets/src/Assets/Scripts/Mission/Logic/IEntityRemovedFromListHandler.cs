/*
 * A callback told which entity left a list and at which index.
 */
namespace Assets.Scripts.Mission.Logic
{
    public interface IEntityRemovedFromListHandler
    {
        void OnEntityRemovedFromList(IEntity _entity, int _idx);
    }
}
