using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A chest of the mission that a character loots.
    /// </summary>
    public class BaseChest : Object
    {
        /// <summary>
        /// The kind of chest.
        /// </summary>
        public AcierProtocol.EObjectSubCategory ObjectSubCategory { get; set; }

        /// <summary>
        /// The point of the chest the looting character reaches for.
        /// </summary>
        public Vector3 DestinationContactPoint { get; set; }
    }
}
