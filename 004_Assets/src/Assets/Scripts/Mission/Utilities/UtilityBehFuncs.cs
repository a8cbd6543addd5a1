using Assets.Scripts.Mission.Logic;
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// Helpers of the behaviours that run logic components outside the entities (debug behaviours).
    /// </summary>
    public static class UtilityBehFuncs
    {
        /// <summary>
        /// Attaches the component, once the game object is awake, to the entity wrapper of the game object (given one
        /// if it has none), as an entity's components are attached to their wrapper.
        /// </summary>
        public static void MakeAfterAwake(Logic.Components.Component _component, GameObject _gameObject)
        {
            EntityWrapperComponent wrapper = _gameObject.GetComponent<EntityWrapperComponent>();
            if (wrapper == null)
            {
                wrapper = _gameObject.AddComponent<EntityWrapperComponent>();
            }
            _component.Attach(wrapper);
        }
    }
}
