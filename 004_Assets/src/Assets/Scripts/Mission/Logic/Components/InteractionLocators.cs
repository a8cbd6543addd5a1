/*
 * Component that gives an entity interaction locators. Nested Locator objects each hold a position
 * object and a step object, with an orientation and a plane. The component also keeps Base, Center
 * and Rest game objects, implements IIconPositionCarrier, and exposes its locator list only
 * through a read-only wrapper.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using Assets.Scripts.Mission.Definitions;
using SharedDataLib.Mission;
using SharedBaseLib.Core;
using System.Collections.ObjectModel;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class InteractionLocators : Component, IIconPositionCarrier
    {
        #region Locator class

        /// <summary>
        /// Its properties have private setters and the constructor is its only other member, so
        /// only the constructor can fill them; from outside a Locator is read-only.
        /// </summary>
        public class Locator
        {
            public Locator(GameObject _position, GameObject _step, GameObject _center)
            {
            }

            public GameObject Position { private set; get; }
            public GameObject Step { private set; get; }
            /// <summary>
            /// Orientation and Plane are not constructor arguments; the constructor takes only the
            /// three GameObjects.
            /// </summary>
            public Quaternion Orientation { private set; get;}
            public Plane Plane { private set; get; }
        }
        #endregion

        /// <summary>
        /// Static, so a single root name is shared by every InteractionLocators instance.
        /// </summary>
        public static string LocatorRootName;

        private GameObject m_Base;
        private GameObject m_Center;
        private GameObject m_Rest;
        private readonly BBList<Locator> m_Locators;
        /// <summary>
        /// Read-only view of m_Locators.
        /// </summary>
        private readonly ReadOnlyCollection<Locator> m_LocatorsAccess;

        #region Get/Setter
        /// <summary>
        /// The setter is private with no body, so Rest, Base and Center are readable from outside
        /// and change only through their backing fields.
        /// </summary>
        public GameObject Rest
        {
            private set {  }
            get {
                return m_Rest;
            }

        }
        public GameObject Base
        {
            private set {  }
            get {
                return m_Base;
            }

        }
        public GameObject Center
        {
            private set {  }
            get {
                return m_Center;
            }

        }
        #endregion

        public override void OnActivate()
        {
        }

        private void InitializeLocators()
        {
        }
    }
}
