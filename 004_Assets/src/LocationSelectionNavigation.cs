/*
 * Holds navigation state for the location-selection map: the tab list, the current and previous
 * tabs, and a zoom flag. It also holds inspector-set references to the screen, map transform and
 * texture, zoom and move tweens, a temporary container, the scroll bar and the scroll view.
 * GetInitialized takes the list of LocationselectionTab objects that the map's tabs come from.
 */
using Assets.Scripts.UI.State.MissionSelection;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI;
using Assets.Scripts.UI.ScreenManager;

/// <summary>
/// Used to update the selection tabs and to provide a SelectTab function
/// for the one's in the maps.
/// </summary>
public class LocationSelectionNavigation : MonoBehaviour
{
	#region member variables
    List<Assets.Scripts.UI.LocationselectionTab> m_tabList;
    Assets.Scripts.UI.LocationselectionTab currentTab;
    Assets.Scripts.UI.LocationselectionTab lastTab;
    [SerializeField] TweenScale m_onScreenEnterZoom;
    /// <summary>
    /// A bool field, so the map starts as not zoomed in.
    /// </summary>
    bool zoomedIn;
    [SerializeField] UIScreen m_Screen;
    [SerializeField] Transform m_Map;
	[SerializeField] TweenScale m_mapZoom;
    [SerializeField] TweenPosition m_mapMove;
    [SerializeField] UIWidget m_mapTexture;
	[SerializeField] TweenPosition m_tempContainer;
	[SerializeField] UIScrollBar m_ScrollBar;
	[SerializeField] UIScrollView m_scrollView;
	/// <summary>
	/// Holds a Transform reference; it is not serialized and starts null.
	/// </summary>
	Transform prevParent;
	#endregion

	public void GetInitialized(List<Assets.Scripts.UI.LocationselectionTab> _tabList) {
	}

    void OnScreenEnter() {
	}
	
	void OnDestroy() {
	}

	void OnClickedTab() {
	}

	#region map Update Display
	public void ResetMap() {
	}

	void ZoomMap() {
	}

	/// <summary>
	/// Takes the tab that was selected, so the map is moved for that specific tab.
	/// </summary>
	void MoveMap(Assets.Scripts.UI.LocationselectionTab selectedTab) {
	}
	#endregion
}
