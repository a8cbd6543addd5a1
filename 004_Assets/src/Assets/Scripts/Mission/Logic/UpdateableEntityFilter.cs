using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic
{
    public partial class UpdateableEntityFilter : IEntityFilter
    {
        /// <summary>
        /// Lets through the entities that have logic components to update
        /// </summary>
        public bool Filter(IEntity _entity)
        {
            // The same component-count rule EntityManager uses for its updateable bucket, plus the
            // IUpdateableEntity check.
            return _entity is IUpdateableEntity && _entity.UpdateableLogicComponents.Count > 0;
        }

        public EEntityFilterType Type
        {
            get { return EEntityFilterType.UpdateableEntities; }
        }
    }
}
