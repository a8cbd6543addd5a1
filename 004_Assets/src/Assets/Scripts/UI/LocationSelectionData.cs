/*
 * Rebuilds the location tabs of the location-selection screen each time that screen activates.
 * Awake hooks OnScreenEnter to the sibling UIScreen's OnActivate event, and OnDestroy unhooks it.
 * On entry the era chosen on the globe is read from the StateManager. GetData then collects one
 * DataPackage per region that has a visible mission in that era, and CreateElements destroys the
 * previous tabs and builds one tab per package under the grid. It then repositions the grid and
 * raises OnLocationTabsInitialized with both lists.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.Localization;
using Database;
using AcierProtocol;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Missions;

namespace Assets.Scripts.UI {
    /// <summary>
    /// Basically does all the work concerning the instantiation of the operation points.
    /// </summary>
    public class LocationSelectionData : MonoBehaviour {
        public enum CityIdentifier
        {
            Rome,
            Firenze,
            Monteriggioni,
            Venice,
            Montreal
        }

        #region member variables
        [SerializeField] UIGrid m_tabContainer;
        [SerializeField] LocationselectionTab locationSelectionTabPrefab;
        [SerializeField] LocationMarker locationMarkerPrefab;
        /// <summary>
        /// Starts with a null marker for Rome, Firenze, Monteriggioni and Venice. Montreal has no
        /// key, so indexing it throws KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        Dictionary<CityIdentifier, LocationMarker> markerDictionary =
            new Dictionary<CityIdentifier, LocationMarker>() {
                { CityIdentifier.Rome, null },
                { CityIdentifier.Firenze, null },
                { CityIdentifier.Monteriggioni, null },
                { CityIdentifier.Venice, null }
            };

        /// <summary>
        /// Refilled by GetData on every entry. List order is tab order, and each package's
        /// placeInlList equals its index.
        /// </summary>
        List<DataPackage> m_dataPackageList = new List<DataPackage>();
        /// <summary>
        /// The tabs built by the last CreateElements; the next entry destroys them and replaces
        /// them.
        /// </summary>
        List<LocationselectionTab> m_tabList = new List<LocationselectionTab>();
        [SerializeField] UITexture m_eraMap;
        /// <summary>
        /// OnScreenEnter copies currentEra here before reading the new era. After entries for eras
        /// A and then B, previousEra is A and currentEra is B. On the first entry it gets the
        /// enum's default value.
        /// </summary>
        EEra previousEra;
        EEra currentEra;
        LocationSelectionNavigation m_navigation;
        LoadAnimationManager m_loadAnimMgr;
        #endregion
        /// <summary>
        /// Raised at the end of CreateElements. Tab i of the first list was built from package i of
        /// the second.
        /// </summary>
        public delegate void OnLocationTabsInitializedDelegate(List<LocationselectionTab> _tabs, List<DataPackage> _dataPackages);
        public event OnLocationTabsInitializedDelegate OnLocationTabsInitialized;
		#region core methods
		/// <summary>
		/// OnScreenEnter is hooked up only when a UIScreen sits on the same GameObject; without
		/// one, no tabs are built on activation.
		/// </summary>
		void Awake() {
            UIScreen screen = GetComponent<UIScreen>();
            if (screen != null)
                screen.OnActivate += OnScreenEnter;
		}

        /// <summary>
        /// Removes the handler Awake added, so the screen no longer calls into a destroyed
        /// component.
        /// </summary>
        void OnDestroy() {
            UIScreen screen = GetComponent<UIScreen>();
            if (screen != null)
                screen.OnActivate -= OnScreenEnter;
		}

        /// <summary>Shows a tab for each location of the era chosen on the globe.</summary>
        void OnScreenEnter() {
            previousEra = currentEra;
            currentEra = StateManager.Instance.EraSelection.Era;
            // GetData must run first: CreateElements builds its tabs from the list GetData fills.
            GetData();
            CreateElements();
		}

        #region Data Retrieval and Element Setup
        /// <summary>The locations that have missions in the current era, in the order of their first mission.</summary>
        void GetData() {
            // Cleared before the early return, so a missing Startup or mission list leaves no
            // packages, and CreateElements then only removes the old tabs.
            m_dataPackageList.Clear();
            Startup startup = FindObjectOfType<Startup>();
            if (startup == null || startup.Missions == null)
                return;
            foreach (FensaZa.Provider.MissionList.MissionDescExt mission in startup.Missions.Entries) {
                // Skips hidden missions, missions of other eras and regions already added, so each
                // region appears once, at the place of its first qualifying mission. For example,
                // missions in Rome, Venice and Rome give two packages: Rome at 0 and Venice at 1.
                if (mission.Hidden || mission.Age != currentEra || m_dataPackageList.Exists(_p => _p.location == mission.Region))
                    continue;
                // Count is read before Add, so the first package gets placeInlList 0 and is the
                // only one with selectedOnStartup true. Fields not set here keep their defaults.
                m_dataPackageList.Add(new DataPackage {
                    RegionId = new GameID((int)mission.Region),
                    location = mission.Region,
                    Era = mission.Age,
                    Mood = mission.Mood,
                    placeInlList = m_dataPackageList.Count,
                    selectedOnStartup = m_dataPackageList.Count == 0
                });
            }
		}

        /// <summary>One tab per location, from the tab prefab, its button selecting the location.</summary>
        void CreateElements() {
            // Unity's == treats a destroyed object as null, so tabs already destroyed elsewhere
            // are skipped.
            foreach (LocationselectionTab tab in m_tabList) {
                if (tab != null)
                    Destroy(tab.gameObject);
            }
            m_tabList.Clear();
            foreach (DataPackage package in m_dataPackageList) {
                // AddChild instantiates the prefab under the grid. SetActive(true) then makes the
                // copy visible even if the prefab asset is inactive.
                GameObject go = NGUITools.AddChild(m_tabContainer.gameObject, locationSelectionTabPrefab.gameObject);
                go.SetActive(true);
                LocationselectionTab tab = go.GetComponent<LocationselectionTab>();
                // Names the tab object after the region's enum name, so each tab can be told apart
                // in the hierarchy.
                tab.name = "LocationTab_" + package.location;
                tab.selectedOnStartUp = package.selectedOnStartup;
                // The button is written without a null check, so the prefab must have
                // MissionStartButtonParent assigned; Header, by contrast, is optional.
                tab.MissionStartButtonParent.Region = package.RegionId;
                tab.MissionStartButtonParent.name = "Location_" + package.location;
                if (tab.Header != null)
                    tab.Header.text = package.location.ToString();
                m_tabList.Add(tab);
            }
            // Runs once, after all the new tabs are added, to lay them out in the grid.
            m_tabContainer.Reposition();
            if (OnLocationTabsInitialized != null)
                OnLocationTabsInitialized(m_tabList, m_dataPackageList);
		}
		#endregion
		
		#endregion

		#region Location Data Package

        /// <summary>
        /// GetData fills only RegionId, location, Era, Mood, placeInlList and selectedOnStartup.
        /// The other fields keep null, false, 0 or their first enum value.
        /// </summary>
        public class DataPackage {
			public GameID RegionId;
			public CityIdentifier cityIdentifier;
			public UnityResource BannerResource;
			public Missions.UIMissionRegionData regionData;
			public ERegion location;
			public AcierProtocol.EEra Era;
			public AcierProtocol.EMood Mood;
			public bool locked;
			public bool selectedOnStartup;
			public int LocalizerKey;
			public int shortLocalizerKey;
			public int placeInlList;
		}

		#endregion
	}
}
