using System.Collections.Generic;
using FensaZa.Provider;

using FensaZa.Communication;
using SharedBaseLib.Conversion;
using SharedBaseLib.Serialization;
using SharedBaseLib.System.IO;
using SharedBaseLib.Core;

using AcierClientLogic;
using System.Linq;
using Assets.Scripts.Database;
using AssetBundleData;
using UnityEngine;
using SharedBaseLib.System.Cache;
using Database;
using BB.Unity.SpriteTextRenderer;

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

    

#region STARTUP
    private void BuildMissionList()
    {
        m_missionList = new MissionList();

        m_missionList.getGlobalData().setNumberOfPlayers(4000);

        List<MissionList.MissionDesc> thelist = new List<MissionList.MissionDesc>();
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
				case AssetBundleInfo.EQuality.Med:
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
