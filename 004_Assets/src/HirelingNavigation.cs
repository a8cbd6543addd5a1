/*
 * Tracks which hireling tab is selected and scales it. RemoteInitializeWhenDataIsReady takes the
 * tab list and selects its first entry, so the list must not be empty. A tab click stops every
 * tab's scale tween and plays the clicked one; when a previous tab is known, it stops that tab and
 * rewinds the clicked tab's tween to its start. OnDestroy stops the network helper from queuing
 * hireling items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Misc;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.ScreenManager.Screens.Missions;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using AcierProtocol;
using Object = UnityEngine.Object;

/// <summary>
/// Selects a scroll-bar-entry and focus it, in response to a navigation swipe from the player, 
/// or in response to an intended navigation from the game.
/// </summary>
public class HirelingNavigation : MonoBehaviour
{
    private List<Assets.Scripts.UI.HirelingScreen.HirelingTab> m_tabList;

	private Assets.Scripts.UI.HirelingScreen.HirelingTab m_currentTab;
	private Assets.Scripts.UI.HirelingScreen.HirelingTab m_lastTab;

    [SerializeField]
    private UIScrollBar m_scrollBar;

    public void RemoteInitializeWhenDataIsReady(List<Assets.Scripts.UI.HirelingScreen.HirelingTab> hirelingTabListfromDataScript)
    {
        m_tabList = hirelingTabListfromDataScript;
        // The first tab counts as both current and last, so the first click already has a previous
        // tab.
        m_lastTab = m_currentTab = m_tabList[0];
    }

    void OnDestroy()
    {
        BehaviourSingleton<ShipNetworkHelper>.Instance.StopQueuingHirelingsItems();
    }

	void OnClickedTab()
	{
		m_currentTab = UIButton.current.GetComponent<Assets.Scripts.UI.HirelingScreen.HirelingTab>();

        foreach(var tab in m_tabList)
        {
            tab.StopScale();
        }

		m_currentTab.PlayScale();

		if (m_lastTab != null)
		{
			m_lastTab.StopScale();
            m_currentTab.Scale.ResetToBeginning();

        }

		// Remembered so the next click can stop it.
		m_lastTab = m_currentTab;
	}
}
