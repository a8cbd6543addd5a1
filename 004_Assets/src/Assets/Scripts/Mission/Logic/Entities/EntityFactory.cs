/*
 * Turns an entity data definition into an Entity instance with a matching definition component
 * attached. Create picks the runtime class through GetEntityType. It returns null for a null
 * definition, or when the class is missing, abstract or not an Entity. It then builds the instance
 * with the parameterless constructor and passes the component from CreateDefinitionComponent to
 * SetDefinition, which adds it to the entity's components.
 */
using System;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// Makes the logic entity a data definition stands for: the class its InstanceType names (an NPC's category and an
    /// avatar's type pick the concrete class), carrying the definition component that holds the definition.
    /// The caller registers it (EntityManager.AddEntity) and places it.
    /// </summary>
    public static class EntityFactory
    {
        public static Entity Create(EntityData.IEntityDefinition _definition)
        {
            if (_definition == null)
            {
                return null;
            }
            Type type = GetEntityType(_definition);
            if (type == null || type.IsAbstract || !typeof(Entity).IsAssignableFrom(type))
            {
                return null;
            }
            // Activator.CreateInstance needs a public parameterless constructor. A class without
            // one throws here instead of returning null.
            Entity entity = (Entity)Activator.CreateInstance(type);
            // When no definition component matches, SetDefinition receives null. Definition stays
            // null and nothing is added, yet the entity is still returned.
            entity.SetDefinition(CreateDefinitionComponent(_definition));
            return entity;
        }

        private static Type GetEntityType(EntityData.IEntityDefinition _definition)
        {
            NpcData.INpcDefinition npcDefinition = _definition as NpcData.INpcDefinition;
            if (npcDefinition != null)
            {
                // For NPCs the category alone decides the class. Enemy becomes EnemyCharacter, and
                // any other category becomes AwareInteractionCharacter; the definition's
                // InstanceType is ignored.
                return npcDefinition.Category == AcierProtocol.ENpcCategory.Enemy_ENpcCategory ? typeof(EnemyCharacter) : typeof(AwareInteractionCharacter);
            }
            AvatarData.AvatarDefinition avatarDefinition = _definition as AvatarData.AvatarDefinition;
            if (avatarDefinition != null)
            {
                return avatarDefinition.Type == AvatarData.AvatarType.Player ? typeof(PlayerCharacter) : typeof(HirelingCharacter);
            }
            // Other definitions use their declared InstanceType, which Create then checks before
            // instantiating.
            return _definition.InstanceType;
        }

        private static Definition CreateDefinitionComponent(EntityData.IEntityDefinition _definition)
        {
            // The checks run in order and the first match wins, so a definition implementing
            // several of these interfaces gets the component of the earliest check.
            if (_definition is NpcData.INpcDefinition)
            {
                return new NpcDefinition { Definition = (NpcData.INpcDefinition)_definition };
            }
            if (_definition is AvatarData.AvatarDefinition)
            {
                return new Components.AvatarDefinition { Definition = (AvatarData.AvatarDefinition)_definition };
            }
            if (_definition is StaticObjectData.IStaticObjectDefinition)
            {
                return new StaticObjectDefinition { Definition = (StaticObjectData.IStaticObjectDefinition)_definition };
            }
            if (_definition is ProjectileData.IProjectileDefinition)
            {
                return new ProjectileDefinition { Definition = (ProjectileData.IProjectileDefinition)_definition };
            }
            if (_definition is PatrolData.IPatrolDefinition)
            {
                return new PatrolDefinition { Definition = (PatrolData.IPatrolDefinition)_definition };
            }
            if (_definition is InteractableObjectData.IInteractableObjectDefinition)
            {
                return new InteractableObjectDefinition { Definition = (InteractableObjectData.IInteractableObjectDefinition)_definition };
            }
            return null;
        }
    }
}
