using Assets.Scripts.Mission.Logic.Entities;

/// <summary>
/// An objective about target entities: the loader registers the entities its targets spawn.
/// </summary>
public interface IObjectiveTarget
{
    /// <summary>
    /// Called once per spawned entity, paired with its mission entity.
    /// </summary>
    void RegisterGameEntity(GameEntity _entity, Mission.IMissionEntity _missionEntity);
}
