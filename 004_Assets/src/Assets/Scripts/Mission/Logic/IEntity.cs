/*
 * Core entity contract: an id, a type, validity and activity flags, registration events, and its
 * logic components. Components are exposed as read-only collections, with updateable components
 * listed separately. FindComponent looks up a component by type, and SortComponents reorders the
 * components. OnRegistered and OnUnregistered pair with the registration events. IsReadyForUpdate
 * tells callers whether the entity may be updated yet.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using static Assets.Scripts.Mission.Logic.Entities.EntityTypes;
using System.Collections.ObjectModel;

namespace Assets.Scripts.Mission.Logic
{
    public interface IEntity : IDefinitionCarrier, IEntityStatsCarrier
    {
        event EntityManager.EntityRegistrationDelegate OnEntityRegistered;

        event EntityManager.EntityRegistrationDelegate OnEntityInitialized;

        event EntityManager.EntityRegistrationDelegate OnEntityUnregistered;

        bool IsValid { get; }

        EntityId Id { get; }

        EType Type { get; }

        ReadOnlyCollection<IComponent> LogicComponents { get; }

        ReadOnlyCollection<IUpdateableComponent> UpdateableLogicComponents { get; }

        bool IsActive { get; set; }

        T FindComponent<T>() where T : IComponent;

        void SortComponents();

        void OnRegistered();

        void OnUnregistered();

        bool IsReadyForUpdate { get; }
    }
}
