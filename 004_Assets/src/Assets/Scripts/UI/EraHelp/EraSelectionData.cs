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
    List<EraDataPackage> m_dataPackageList = new List<EraDataPackage>();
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

    /// <summary>The era data of the screen under the given object (its own, or a new one on it).</summary>
    public EraSelectionData(GameObject _host)
    {
        if (_host != null)
            m_tabContainer = _host.GetComponentInChildren<UIGrid>();
    }
	#region Awake

	void Awake () {
	}

	void Start() {
	}

    void OnDestroy() {
	}

    void OnScreenEnter() {
	}

    #region Methods
    
    void GetData() {
	}

    void CreateElements() {
	}
	#endregion

	#region Era Data Package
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
