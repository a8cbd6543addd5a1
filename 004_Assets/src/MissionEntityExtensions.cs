using Assets.Scripts.Mission.Logic;
using UnityEngine;

/// <summary>
/// What the controllers read of any entity: its game object, its position and its components.
/// </summary>
public static class MissionEntityExtensions
{
    /// <summary>
    /// An extension property, read as _entity.Position.
    /// </summary>
    extension(IEntity _entity)
    {
        /// <summary> Where the entity's game object stands (the origin when it has none). </summary>
        public Vector3 Position
        {
            get
            {
                GameObject gameObject = _entity.GetGameObject();
                // An entity without a game object reads as standing at the origin, which looks the
                // same as one that really stands there.
                return gameObject != null ? gameObject.transform.position : Vector3.zero;
            }
        }
    }

    /// <summary>
    /// The entity's game object: the entity itself when it is a Unity component, the one it is attached to, else its
    /// logic components'.
    /// </summary>
    public static GameObject GetGameObject(this IEntity _entity)
    {
        UnityEngine.Component unityComponent = _entity as UnityEngine.Component;
        // Checked first, so a Unity component's own game object always wins.
        if (unityComponent != null)
        {
            return unityComponent.gameObject;
        }

        IGameObjectEntity gameObjectEntity = _entity as IGameObjectEntity;
        // A wrapper whose GameObject is null falls through to the logic components rather than
        // ending the search.
        if (gameObjectEntity != null && gameObjectEntity.GameObject != null)
        {
            return gameObjectEntity.GameObject;
        }

        // The first logic component that has a game object wins, in the order LogicComponents
        // gives.
        foreach (IComponent component in _entity.LogicComponents)
        {
            if (component.GameObject != null)
            {
                return component.GameObject;
            }
        }

        return null;
    }

    /// <summary>
    /// The entity's first logic component of the given type, else the first such Unity component on its game
    /// object, or null.
    /// </summary>
    public static T FirstComponent<T>(this IEntity _entity) where T : class
    {
        foreach (IComponent component in _entity.LogicComponents)
        {
            // A logic component match shadows any component of the same type on the game object.
            T found = component as T;
            if (found != null)
            {
                return found;
            }
        }

        GameObject gameObject = _entity.GetGameObject();
        return gameObject != null ? gameObject.GetComponent<T>() : null;
    }
}
