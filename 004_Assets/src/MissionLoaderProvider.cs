/*
 * Serves requests for ResultData by reading mission XML into a mission tree. BeginRead only queues
 * a query; the UpdateAsync coroutine, while Running, dequeues the queries in order and reads each
 * one. The XML comes from Input.FullMissionData, or else from FullMissionUrl as a Resources text
 * asset or a file on disk. Missing text or a parse exception ends the query as failed. On success
 * the result is stored, PotentialConnectionIssue is cleared and the query ends with the tree and
 * an empty set of asset bundles.
 */
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Definitions;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using Database;
using FensaZa.Communication;
using SharedDataLib.Mission.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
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

    /// <summary>
    /// First in, first out, so queries are read in the order BeginRead received them.
    /// </summary>
    private readonly Queue<FensaZa.Communication.Query<ResultData>> m_queuedRequests = new Queue<FensaZa.Communication.Query<ResultData>>();

    public override bool Accepts(Type _type)
    {
        return _type == typeof(ResultData);
    }

    public override bool BeginRead<T>(FensaZa.Communication.Request _request)
    {
        // A request that is not already a Query<ResultData> is wrapped in a new query built from
        // its Param, and that query is the one ended later.
        FensaZa.Communication.Query<ResultData> query = _request as FensaZa.Communication.Query<ResultData> ?? new FensaZa.Communication.Query<ResultData>(_request.Param);
        m_queuedRequests.Enqueue(query);
        // The query is only queued here; ReadMission delivers its result later through EndRead.
        return false;
    }

    protected override IEnumerator UpdateAsync()
    {
        while (Running)
        {
            // Yields one frame at a time until a query is queued.
            while (m_queuedRequests.Count == 0)
            {
                yield return null;
            }
            m_currentRequest = m_queuedRequests.Dequeue();
            // ReadMission runs to completion without yielding, so every query queued at that point
            // is read within the same frame.
            ReadMission(m_currentRequest);
            m_currentRequest = null;
        }
    }

    /// <summary>
    /// Reads the mission XML of the request (given as text, or as a Resources path or a file path) into its tree.
    /// </summary>
    private void ReadMission(FensaZa.Communication.Query<ResultData> _query)
    {
        Input input = _query.Param as Input;
        string xml = input != null ? input.FullMissionData : null;
        // Inline XML takes precedence; the URL is tried only when FullMissionData is null or
        // empty.
        if (string.IsNullOrEmpty(xml) && input != null && !string.IsNullOrEmpty(input.FullMissionUrl))
        {
            // The path is tried first as a Resources asset and only then as a file on disk; if
            // neither exists, xml stays empty.
            UnityEngine.TextAsset asset = UnityEngine.Resources.Load<UnityEngine.TextAsset>(input.FullMissionUrl);
            if (asset != null)
            {
                xml = asset.text;
            }
            else if (File.Exists(input.FullMissionUrl))
            {
                xml = File.ReadAllText(input.FullMissionUrl);
            }
        }
        // No XML, whether the Param is not an Input or nothing was found, fails the query and
        // flags PotentialConnectionIssue.
        if (string.IsNullOrEmpty(xml))
        {
            PotentialConnectionIssue = true;
            _query.EndRead(new FensaZa.Communication.RequestResult(FensaZa.Communication.RequestResult.Status.Failed), null);
            return;
        }
        ResultData result = new ResultData();
        result.RuntimeAssetBundles = new HashSet<GameID>();
        try
        {
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
            {
                result.MissionTree = MissionSerializerReader.ReadGameObject(reader);
            }
        }
        catch (Exception e)
        {
            // A parse failure is logged and fails the query but leaves PotentialConnectionIssue
            // unchanged.
            Debug.LogException(e);
            _query.EndRead(new FensaZa.Communication.RequestResult(FensaZa.Communication.RequestResult.Status.Failed), null);
            return;
        }
        Data = result;
        PotentialConnectionIssue = false;
        _query.EndRead(new FensaZa.Communication.RequestResult(FensaZa.Communication.RequestResult.Status.Suceeded), result);
    }
    // ---------------------------------------------------------------
    // Parameters
    // ---------------------------------------------------------------
    public class Input : FensaZa.Communication.Params
    {
        private string m_FullMissionUrl;
        private string m_FullMissionData;


      
        /// <summary>
        /// Either a Resources path or a file path; it is used only when FullMissionData is empty.
        /// </summary>
        public string FullMissionUrl { set { m_FullMissionUrl = value; } get { return m_FullMissionUrl; } }
        public string FullMissionData { set { m_FullMissionData = value; } get { return m_FullMissionData; } }
    };

    // ---------------------------------------------------------------
    // Result
    // ---------------------------------------------------------------
    public class ResultData : FensaZa.Communication.Model
    {
        #region Data synchronized
        public HashSet<GameID> RuntimeAssetBundles;
        #endregion Data synchronized

        /// <summary>
        /// The mission tree read from the mission XML.
        /// </summary>
        public SerializedNode MissionTree;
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
