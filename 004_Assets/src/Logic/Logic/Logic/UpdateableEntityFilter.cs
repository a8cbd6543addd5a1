namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Lets through the entities that have logic components to update
    /// </summary>
    public partial class UpdateableEntityFilter
    {
        public bool Filter(IEntity _entity)
        {
            return _entity is IUpdateableEntity && _entity.UpdateableLogicComponents.Count > 0;
        }

        public EEntityFilterType Type
        {
            get { return EEntityFilterType.UpdateableEntities; }
        }
    }
}
