/*
 * A MonoBehaviour for the mission selection details, with a list of screen ids set in the
 * inspector and a UIScreen reference.
 */
using System.Collections.Generic;

using Assets.Scripts.UI.ScreenManager;

using UnityEngine;

namespace Assets.Scripts.UI.Missions.MissionSelection
{
    public class UIMissionSelectionDetails : MonoBehaviour
    {
        /// <summary>
        /// Serialized, so each instance's list is edited in the inspector.
        /// </summary>
        [SerializeField]
        private List<EScreenID> m_backScreenIDs;
        #region private
        private UIScreen m_screen;

		void Awake()
        {
        }

        private void OnDestroy()
        {
        }

        private void OnScreenEnter()
        {
        }
        #endregion
    }
}
