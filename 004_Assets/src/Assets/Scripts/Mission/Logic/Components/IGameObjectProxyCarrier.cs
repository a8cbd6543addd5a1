/*
 * An entity exposing a GameObjectProxy; IGameEntity includes this carrier.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IGameObjectProxyCarrier : IDefinitionCarrier, IEntityStatsCarrier, IEntity
    {
        GameObjectProxy GameObjectProxy { get; }
    }
}
