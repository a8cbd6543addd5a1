/*
 * Component holding a readonly array of weapon handlers, set only at construction, with Attach
 * taking the entity wrapper and Detach as its counterpart.
 */
using UnityEngine;
using SharedBaseLib;

namespace Assets.Scripts.Mission.Logic.Components
{
    /// <summary>
    /// Cache for weapon handler of entities
    /// </summary>
    public class WeaponHandlerCache : Component
    {
        #region Instance Variables
        private readonly WeaponHandler[] m_weaponHandler;

        #endregion

        public override void Attach(EntityWrapperComponent _wrapperComponent)
        {
        }

        public override void Detach()
        {
        }
    }
}
