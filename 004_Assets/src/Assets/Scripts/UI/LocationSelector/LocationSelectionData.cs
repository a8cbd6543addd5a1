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
        Dictionary<CityIdentifier, LocationMarker> markerDictionary =
            new Dictionary<CityIdentifier, LocationMarker>() {
                { CityIdentifier.Rome, null },
                { CityIdentifier.Firenze, null },
                { CityIdentifier.Monteriggioni, null },
                { CityIdentifier.Venice, null }
            };

        List<DataPackage> m_dataPackageList = new List<DataPackage>();
        List<LocationselectionTab> m_tabList = new List<LocationselectionTab>();
        [SerializeField] UITexture m_eraMap;
        EEra previousEra;
        EEra currentEra;
        LocationSelectionNavigation m_navigation;
        LoadAnimationManager m_loadAnimMgr;
        #endregion
        public delegate void OnLocationTabsInitializedDelegate(List<LocationselectionTab> _tabs, List<DataPackage> _dataPackages);
        public event OnLocationTabsInitializedDelegate OnLocationTabsInitialized;
		#region core methods
		void Awake() {
		}

        void OnDestroy() {
		}

        void OnScreenEnter() {
		}

        #region Data Retrieval and Element Setup
        void GetData() {
		}

        void CreateElements() {
		}
		#endregion
		
		#endregion

		#region Location Data Package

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
