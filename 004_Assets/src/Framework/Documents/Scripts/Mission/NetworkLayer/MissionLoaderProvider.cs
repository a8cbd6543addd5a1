using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Definitions;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using Database;
using FensaZa.Communication;
using SharedDataLib.Mission.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using Debug = UnityEngine.Debug;

/// <summary>
/// Define the request needed to load a mission 
/// </summary>
public class MissionLoaderProvider : FensaZa.Communication.IProvider
{
   // ---------------------------------------------------------------
    // Data monitored
    // ---------------------------------------------------------------

    private FensaZa.Communication.Query<ResultData> m_currentRequest = null;

    private readonly HttpClient mHttpClient = new HttpClient();
    /// <summary>
    /// Check if there is potential issue
    /// </summary>
    public bool PotentialConnectionIssue { get; private set; }

    // =======================================================================
    public override void Initialize()
    // =======================================================================
    {
    }
    // ---------------------------------------------------------------
    // Parameters
    // ---------------------------------------------------------------
    public class Input : FensaZa.Communication.Params
    {
        private string m_FullMissionUrl;
        private string m_FullMissionData;


      
        public string FullMissionUrl { set { m_FullMissionUrl = value; } }
        public string FullMissionData { set { m_FullMissionData = value; } }
    };

    // ---------------------------------------------------------------
    // Result
    // ---------------------------------------------------------------
    public class ResultData : FensaZa.Communication.Model
    {
        #region Data synchronized
        public HashSet<GameID> RuntimeAssetBundles;
        #endregion Data synchronized
    };
    bool isQuickRestart;
    ResultData m_lastData = null;
    // =======================================================================
    // Set the result
    ResultData Data
    // =======================================================================
    {set { m_lastData = value; }
    }
    // ---------------------------------------------------------------
    // Scenario management
    // ---------------------------------------------------------------
   

    private static Dictionary<string, int> m_ModelIDByFullname = new Dictionary<string, int>();
    // ---
 

    // =======================================================================
	private void AddBundlesToResult(GameID gameID)
	// =======================================================================
	{
	}
   
}
