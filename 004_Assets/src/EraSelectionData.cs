/*
 * Builds the era tabs of a screen from the mission list. When the screen this component sits on
 * activates, it gathers one data package per era from the scene's missions, skipping hidden ones.
 * It then replaces any earlier tabs with fresh copies of the tab prefab under a grid. Awake hands
 * the navigation component the same tab list object that the tabs are kept in, and subscribes to
 * screen activation; OnDestroy removes that subscription. Once the tabs are laid out,
 * OnPrepareEraTabs and then OnEraTabsCreated receive the tab list.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.Localization;
using Database; 
using Assets.Scripts.UI.Loading;

/// <summary>
/// Basically does all the work concerning the instantiation of the operation points
/// for the era.
/// </summary>
public class EraSelectionData : MonoBehaviour {
    #region memberVariables

    EraSelectionNavigation m_navigation;
    Dictionary<AcierProtocol.EEra, Assets.Scripts.UI.EraMarker> markerDictionary = new Dictionary<AcierProtocol.EEra, Assets.Scripts.UI.EraMarker>() {
        { AcierProtocol.EEra.Medieval, null }
        };
    #endregion
    /// <summary>
    /// Filled by GetData in the order each era first appears among visible missions, so a package's
    /// placeInList equals its index here.
    /// </summary>
    List<EraDataPackage> m_dataPackageList = new List<EraDataPackage>();
    /// <summary>
    /// The navigation component holds this same list object, so clearing and refilling it in
    /// CreateElements also changes what navigation sees.
    /// </summary>
    List<Assets.Scripts.UI.EraSelectionTab> m_tabList = new List<Assets.Scripts.UI.EraSelectionTab>();
    LoadAnimationManager m_loadAnimMgr;
    #region serialized objects

    [SerializeField] UIGrid m_tabContainer;
    [SerializeField] Assets.Scripts.UI.EraSelectionTab EraSelectionTabPrefab;
    [SerializeField] Assets.Scripts.UI.EraMarker EraMarkerPrefab;
    [SerializeField] Transform m_markerContainer;
    #endregion

    public event EraTabsCreatedDelegate OnEraTabsCreated;

    /// <summary>Raised with the era tabs once they are created, before they show.</summary>
    public event EraTabsCreatedDelegate OnPrepareEraTabs;

    /// <summary>Raised when the player taps the button of an era tab.</summary>
    public event System.Action OnEraTabButtonClicked;

    /// <summary>The button of the era tab that is active now.</summary>
    public UIButton ActiveButton { get; private set; }

    public EraSelectionData() {
    }

    /// <summary>The era data of the screen under the given object (its own, or a new one on it).</summary>
    public EraSelectionData(GameObject _host)
    {
        if (_host != null)
            m_tabContainer = _host.GetComponentInChildren<UIGrid>();
    }
	#region Awake

	void Awake () {
        m_navigation = GetComponent<EraSelectionNavigation>();
        // Without a navigation component, the tabs are tracked only here.
        if (m_navigation != null)
            m_navigation.GetInitialized(m_tabList);
        Assets.Scripts.UI.ScreenManager.UIScreen screen = GetComponent<Assets.Scripts.UI.ScreenManager.UIScreen>();
        if (screen != null)
            screen.OnActivate += OnScreenEnter;
	}

	void Start() {
	}

    void OnDestroy() {
        // Unsubscribes so screen activation no longer calls into this destroyed component.
        Assets.Scripts.UI.ScreenManager.UIScreen screen = GetComponent<Assets.Scripts.UI.ScreenManager.UIScreen>();
        if (screen != null)
            screen.OnActivate -= OnScreenEnter;
	}

    /// <summary>Shows a tab for each era the mission list has missions in.</summary>
    void OnScreenEnter() {
        // GetData must run first, because CreateElements builds its tabs from the packages it
        // fills.
        GetData();
        CreateElements();
	}

    #region Methods
    
    void GetData() {
        // Cleared so that entering the screen again rebuilds the list rather than appending to it.
        m_dataPackageList.Clear();
        Startup startup = FindObjectOfType<Startup>();
        if (startup == null || startup.Missions == null)
            return;
        foreach (FensaZa.Provider.MissionList.MissionDescExt mission in startup.Missions.Entries) {
            // For example, visible missions aged Medieval, Medieval, B give two packages: Medieval
            // at place 0 and B at place 1. A hidden mission adds nothing, but a later visible
            // mission of the same era still does.
            if (mission.Hidden || m_dataPackageList.Exists(_p => _p.era == mission.Age))
                continue;
            // Count is read before Add, so placeInList is the new index and only the first package
            // is selected on startup.
            m_dataPackageList.Add(new EraDataPackage {
                era = mission.Age,
                location = mission.Region,
                placeInList = m_dataPackageList.Count,
                selectedOnStartup = m_dataPackageList.Count == 0
            });
        }
	}

    /// <summary>One tab per era, from the tab prefab, its button selecting the era.</summary>
    void CreateElements() {
        // The null check skips tabs whose objects are already destroyed.
        foreach (Assets.Scripts.UI.EraSelectionTab tab in m_tabList) {
            if (tab != null)
                Destroy(tab.gameObject);
        }
        m_tabList.Clear();
        foreach (EraDataPackage package in m_dataPackageList) {
            Assets.Scripts.UI.EraSelectionTab tab = NGUITools.AddChild(m_tabContainer.gameObject, EraSelectionTabPrefab.gameObject).GetComponent<Assets.Scripts.UI.EraSelectionTab>();
            tab.gameObject.SetActive(true);
            tab.name = "EraTab_" + package.era;
            tab.selectedOnStartUp = package.selectedOnStartup;
            tab.MissionStartButtonParent.GetComponent<Assets.Scripts.UI.State.MissionSelection.UIEraSelector>().Era = package.era;
            tab.MissionStartButtonParent.name = "Era_" + package.era;
            // With no packages, ActiveButton keeps whatever value it had before.
            if (package.selectedOnStartup)
                ActiveButton = tab.MissionStartButtonParent.GetComponent<UIButton>();
            if (tab.Header != null)
                tab.Header.text = package.era.ToString();
            m_tabList.Add(tab);
            // The tab is already in the shared list, so RegisterTab's Contains check keeps it from
            // being added twice.
            if (m_navigation != null)
                m_navigation.RegisterTab(tab);
        }
        // Laid out once, after every tab has been parented to the grid.
        m_tabContainer.Reposition();
        if (OnPrepareEraTabs != null)
            OnPrepareEraTabs(m_tabList);
        if (OnEraTabsCreated != null)
            OnEraTabsCreated(m_tabList);
	}
	#endregion

	#region Era Data Package
	/// <summary>
	/// GetData fills only era, location, placeInList and selectedOnStartup; the other fields keep
	/// their defaults there.
	/// </summary>
	public class EraDataPackage {
		public Texture ImageTexture;
		public UnityResource BannerResource;
		public Assets.Scripts.UI.Missions.UIMissionRegionData regionData;
		public AcierProtocol.EEra era;
		public AcierProtocol.ERegion location;
		public Assets.Scripts.UI.EraMarker correspondingMarker;
		public bool locked;
		public bool selectedOnStartup;
		public int LocalizerKey;
		public int shortLocalizerKey;
		public int dateKey;
		public int placeInList;
	}
	#endregion

	#endregion

	#region delegates
	public delegate void EraTabsCreatedDelegate(List<Assets.Scripts.UI.EraSelectionTab> _tabs);
	#endregion
}
