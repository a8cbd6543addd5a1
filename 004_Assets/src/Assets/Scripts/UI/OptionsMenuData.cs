/*
 * Holds the options menu's setup: inspector references to a tab prefab, a grid, the
 * OptionsMenuNavigation component and a widget of navigation buttons, plus four tab fields and a
 * list of tabs. OptionsMenuNavigation.GetActivated takes this kind of tab list together with a
 * grid.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.Scripts.UI.EnvironmentBridge;

namespace Assets.Scripts.UI
{
    public class OptionsMenuData : MonoBehaviour
    {
        [SerializeField]
        private GenericOptionsTab m_genericOptionsTabPrefab;

        [SerializeField]
        private UIGrid m_grid;

        [SerializeField]
        private OptionsMenuNavigation m_navigation;

        [SerializeField]
        private UIWidget m_naviagtionButtons;

        private GenericOptionsTab m_soundTab;

        private GenericOptionsTab m_controlsTab;

        private GenericOptionsTab m_generalSettingsTab;

        private GenericOptionsTab m_supporTab;

        /// <summary>
        /// The initial capacity of four matches the four tab fields above. The list is readonly, so
        /// it can be cleared or refilled but never replaced.
        /// </summary>
        private readonly List<GenericOptionsTab> m_allTabs = new List<GenericOptionsTab>(4);

        public void SelfUpdate()
        {
        }

        void Start()
        {
        }

        void OnDestroy()
        {
        }

        private void CreateElements()
        {
        }

        private void FillInData()
        {
        }
    }
}
