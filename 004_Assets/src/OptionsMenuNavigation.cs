/*
 * Navigation for the options menu. It holds back, restart-mission and one further button, an
 * InGame flag hidden from the inspector, and the tab list with current and last tab; GetActivated
 * receives the tab list along with a grid.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OptionsMenuNavigation : MonoBehaviour
{
    public delegate void OptionsMenuClosed();

    /// <summary>
    /// Static, so an assigned handler stays on every instance until it is removed. It is a plain
    /// delegate field rather than an event, so any code can overwrite or invoke it.
    /// </summary>
    static public OptionsMenuClosed OverlayMenuClosed;

    [SerializeField]
    private UIButton m_backButton;

    [SerializeField]
    private UIButton m_restartMission;

    [SerializeField]
    private UIButton m_backToAnimus;

    [HideInInspector]
    public bool InGame;

    private List<GenericOptionsTab> m_allTabs;

    private GenericOptionsTab m_currentTab;

    private GenericOptionsTab m_lastTab;

    public void GetActivated(List<GenericOptionsTab> getTabs, UIGrid _getGrid)
    {
    }

    private void Deactivate()
    {
    }

    private void OnDestroy()
    {
    }

    private void OnClickedTab()
    {
    }

    private void OnRestartMission()
    {
    }

    private void OnAbortMission()
    {
    }
}
