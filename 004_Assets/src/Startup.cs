using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using FensaZa.Provider;

using FensaZa.Communication;
using SharedBaseLib.Serialization;
using SharedBaseLib.Core;

using AcierClientLogic;
using System.Linq;
using Assets.Scripts.Database;
using AssetBundleData;
using UnityEngine;
using SharedBaseLib.System.Cache;
using Database;
using BB.Unity.SpriteTextRenderer;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Providers;
using Assets.Scripts.UI.State.ProfileManager;
using SharedDataLib.Mission.Serialization;
using Assets.Scripts.Mission.Loading;
using Assets.Scripts.UI.ScreenManager;

public class Startup : MonoBehaviour
{
    private FirstContact m_firstContacts;

    private FensaZa.Provider.MissionList m_missionList;

    /// <summary>
    /// Asset bundle name to scene info
    /// </summary>
    private BBDictionary<string, AssetBundleData.SceneAssetBundle> m_sceneDictionary;

    private FensaZa.Provider.MissionList.MissionDescExt m_Animus;

    private GameDB m_gameDB;

    private bool m_potentialConnectionIssue;

    private string m_lastError;

    private TranslationsDef m_translations;

    private AssetBundleInfo.EQuality m_quality;

    private string m_baseUrl;

    private QualityDefinition m_qualityDefinition;

    /// <summary>
    /// Set received mission list from server.
    /// </summary>
    public FensaZa.Provider.MissionList MissionList { set { m_missionList = value; } }

    public FensaZa.Provider.MissionList.MissionDescExt AnimusDesc {        
		get { return m_Animus; }
		private set {m_Animus = value;}}

    /// <summary>
    /// Get game db.
    /// </summary>
    public GameDB GameDB
    {
        get
        {
            return m_gameDB;
        }
        private set
        {
            m_gameDB = value;
        }
    }

    /// <summary>
    /// Get connection issue status.
    /// </summary>
    public bool PotentialConnectionIssue { get { return m_potentialConnectionIssue; } private set { m_potentialConnectionIssue = value; } }

    /// <summary>
    /// Get last error. Used for error recovery.
    /// </summary>
    public string LastError { get { return m_lastError; } private set { m_lastError = value; } }

    public TranslationsDef Translation { get{return m_translations;} private set{m_translations = value;}}

    public AssetBundleInfo.EQuality Quality { get{return m_quality;} private set {m_quality = value;}}

    private string BaseURL {
        set {
            m_baseUrl = value;
        }
    }

    public QualityDefinition QualityDefinition {
        get {
            return m_qualityDefinition;
        }
        private set {
            m_qualityDefinition = value;
            switch(m_quality){
                case AssetBundleInfo.EQuality.Low:
                    SpriteFontAsset.Instance.FontSpriteAsset = m_qualityDefinition.SpriteFontAsset;
                    break;
                default:
                    Debug.LogError("TODO");
                    break;
            }
        }
    }

    

    private NetworkDataStore m_dataStore;

    private ProfileManager m_profileManager;

    private volatile IAsyncResult m_openedSession;

    private volatile bool m_profileLoaded;

    /// <summary>
    /// The player's profile, kept in sync with the game server once the session is open.
    /// </summary>
    public ProfileManager ProfileManager { get { return m_profileManager; } }

    /// <summary>
    /// The missions the game knows.
    /// </summary>
    public FensaZa.Provider.MissionList Missions { get { return m_missionList; } }

    /// <summary>
    /// Boots the game: quality and render settings, the game database, the translations and the mission list.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        Quality = AssetBundleInfo.EQuality.High;
        GameDB = new GameDB(Path.Combine(Resources.RootPath, "Database") + "/", Quality);
        string device = new string(SystemInfo.deviceModel.TakeWhile(char.IsLetter).ToArray()).ToLowerInvariant();
        QualityDefinition = (QualityDefinition)GameDB.GetEntry(new GameID("quality_" + device));
        ApplyRenderQuality();
        Translation = (TranslationsDef)GameDB.GetEntry(new GameID("translations"));
        Debug.Log("Language: " + LocalizationManager.Instance.Language);
        BuildMissionList();
    }

    /// <summary>
    /// Opens the session with the game server; the profile follows once it is open.
    /// </summary>
    private void Start()
    {
        BaseURL = NetworkDataStore.ServerUrl;
        m_dataStore = new NetworkDataStore();
        m_dataStore.ShowConnectingNotification += _result => PotentialConnectionIssue = true;
        m_dataStore.HideConnectingNotification += () => PotentialConnectionIssue = false;
        DataProvider.Instance.SetDataStore(m_dataStore);
        m_dataStore.SetGameObjectName(gameObject.name);
        m_dataStore.OpenSession(_result => m_openedSession = _result);
    }

    /// <summary>
    /// The native store answers this object (the shop's game object): its messages go to the data store.
    /// </summary>
    private void OnNativeShopMessage(string _jsonMessage)
    {
        m_dataStore.OnNativeShopMessage(_jsonMessage);
    }

    private void Update()
    {
        IAsyncResult session = m_openedSession;
        if (session != null)
        {
            m_openedSession = null;
            OnSessionOpened(session);
        }
        if (m_profileManager != null)
        {
            m_profileManager.Update();
        }
        if (m_profileLoaded)
        {
            m_profileLoaded = false;
            LoadUIScene();
        }
    }

    /// <summary>
    /// Loads the UI scene at the screen the player's first contact has reached: the EULA, the profile creation, the welcome, then the globe.
    /// </summary>
    private void LoadUIScene()
    {
        UIScreenManager.Instance.StartUpScreen = FirstContact.ScreenOf(FirstContact.Step(m_profileManager.UserProfile));
        Application.LoadLevel(Scenes.UIAnimusSceneName);
    }

    private void OnSessionOpened(IAsyncResult _result)
    {
        Exception error = ((AsyncErrorResult)_result).Exception;
        if (error != null)
        {
            LastError = error.Message;
            return;
        }
        m_profileManager = new ProfileManager();
        m_profileManager.SetDataStore(m_dataStore);
        m_profileManager.UpdateUserProfile(delegate(IAsyncResult _profile)
        {
            Exception profileError = ((IAsyncDataResult<AcierProtocol.GetUserProfileResponse>)_profile).EndGetResult();
            LastError = profileError != null ? profileError.Message : null;
            m_profileLoaded = profileError == null;
            if (profileError == null)
            {
                // The game tables (skill trees, costs) the screens read.
                m_profileManager.GetStatics();
            }
        });
    }

#region STARTUP
    private void BuildMissionList()
    {
        m_missionList = new MissionList();

        List<MissionList.MissionDescExt> thelist = new List<MissionList.MissionDescExt>();
        XmlReaderSettings settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
        foreach (TextAsset mission in Resources.LoadAll<TextAsset>("Missions"))
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(mission.text), settings))
            {
                SerializedNode root = MissionSerializerReader.ReadGameObject(reader);
                SharedDataLib.Mission.MissionRootData header = root.Components.Select(_c => _c.NodeData).OfType<SharedDataLib.Mission.MissionRootData>().First();
                thelist.Add(new MissionList.MissionDescExt(header.MissionDesc));
            }
        }
        m_missionList.Entries.AddRange(thelist);
        AnimusDesc = thelist.FirstOrDefault(_m => _m.MissionType == AcierProtocol.EMissionType.Animus_EMissionType);
    }

    private void ApplyRenderQuality()
    {
		#if !UNITY_EDITOR
		if(Debug.isDebugBuild)
		{
			Debug.Log("Applying the render quality - default ");
			
			switch(m_quality){
                case AssetBundleInfo.EQuality.Low:
					QualitySettings.DisableAllQualityLevels();
					QualitySettings.EnableQualityLevel((int)Globals.Instance.DevicesProfile.RenderProfile.Low);
					QualitySettings.SetQualityLevel((int)Globals.Instance.DevicesProfile.RenderProfile.Low, true);
					break;
				case AssetBundleInfo.EQuality.Medium:
					QualitySettings.DisableAllQualityLevels();
					QualitySettings.EnableQualityLevel((int)Globals.Instance.DevicesProfile.RenderProfile.Mid);
					QualitySettings.SetQualityLevel((int)Globals.Instance.DevicesProfile.RenderProfile.Mid, true);
				 	break;
				default: //HIGH
					QualitySettings.DisableAllQualityLevels();
					QualitySettings.EnableQualityLevel((int)Globals.Instance.DevicesProfile.RenderProfile.High);
					QualitySettings.SetQualityLevel((int)Globals.Instance.DevicesProfile.RenderProfile.High, true);
					break;
			}
		}
		#endif
    }
    #endregion
}
