using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Spawn;
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Stats;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// Attaches to an entity the logic components it carries, so that it registers and updates them
    /// </summary>
    public static class LogicComponentHelper
    {
        /// <summary>
        /// The components every game entity shares: stats, game object proxy, highlight, spacial cell
        /// </summary>
        public static void AttachSharedComponents(GameEntity _entity)
        {
            Attach(_entity, _entity.EntityStats);
            Attach(_entity, _entity.GameObjectProxy);
            Attach(_entity, _entity.Highlight);
            Attach(_entity, _entity.SpacialEntity);
        }

        /// <summary>
        /// The player's own components, as its set lists them
        /// </summary>
        public static void AttachPlayerComponents(PlayerComponentSet _set)
        {
            foreach (IComponent component in _set.Components)
            {
                Attach(_set.Player, component);
            }
        }

        /// <summary>
        /// The components of an NPC's role: its AI, navigation and stats; the map icon it shows
        /// </summary>
        public static void AttachNpcRoleComponents(NpcCharacter _entity, EMapIconType _mapIconType)
        {
            AttachSharedComponents(_entity);
            Attach(_entity, _entity.CharacterAi);
            Attach(_entity, _entity.NavAgentSurrogate);
            Attach(_entity, _entity.StateMachines);
            _entity.MapIconType = _mapIconType;
            if (_entity.EntityStats != null)
            {
                _entity.EntityStats.Set_EMapIconType(StatTypes.EStatType.Entity_MapIconType, _mapIconType);
            }
        }

        private static void Attach(Entity _entity, IComponent _component)
        {
            if (_component != null && !_entity.LogicComponents.Contains(_component))
            {
                _entity.AddComponent(_component);
            }
        }
    }
}
