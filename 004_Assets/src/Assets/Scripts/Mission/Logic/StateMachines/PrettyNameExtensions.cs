using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    public static class PrettyNameExtensions
    {
        /// <summary>
        /// A name to show in the logs: the type's name, with the entity's name or id.
        /// </summary>
        public static string ToPrettyName(this object _object)
        {
            var gameEntity = _object as GameEntity;
            if (gameEntity != null)
            {
                return string.Format("{0}({1})", _object.GetType().Name, gameEntity.Name);
            }
            var entity = _object as IEntity;
            return entity != null ? string.Format("{0}({1})", _object.GetType().Name, entity.Id) : _object.GetType().Name;
        }
    }
}
