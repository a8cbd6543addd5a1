/*
 * Serves MissionData reads by downloading the asset bundles named in each request's
 * MissionProviderInput. BeginRead only queues the query; UpdateAsync takes queued queries one at a
 * time in arrival order and runs UpdateNetworkState for each, which asks the shared
 * AssetBundleManager for every bundle and waits until each has been reported. Loaded bundles go
 * into the model, and the query's callback gets progress after each report and the final status at
 * the end.
 */
using System;
using SharedBaseLib.Core;
using FensaZa.Communication;
using System.Collections;
using UnityEngine;

using System.Security.Cryptography;

using System.Linq;

using FensaZa.AssetBundles;
using SharedDataLib.Mission;

using MissionDesc		= SharedDataLib.Mission.MissionDesc;

namespace FensaZa.Provider
{
    public class MissionDataProvider : IProvider
	{
		const float ProgressUpdateDelta = 0.5f;

        BBList<Query<MissionData>> m_queuedRequests = new BBList<Query<MissionData>>();
        Query<MissionData>    m_currentRequest;

        string m_baseURL;
		public string BaseURL					{ set { m_baseURL = value;} }

		public override void Initialize()
        {
        }

		public override bool Accepts(Type _type)
		{
			return _type == typeof(MissionData);
		}

        int m_currentProcess;
        int CurrentProcess						{ set {m_currentProcess = value;} }

        MissionData m_missionData;
        MissionData Data { set { m_missionData = value; } }

		IEnumerator UpdateNetworkState(MissionProviderInput _input, AssetBundleManager _assetBundleManager)
		{
			AssetBundleData.AssetBundleInfo[] bundles = _input.AssetBundles.content.ToArray();
			Data = new MissionData();

			// Count down the bundles of this request as the bundle manager reports them loaded, failed or aborted
			int pending = bundles.Length;
			RequestResult.Status status = RequestResult.Status.Suceeded;
			// Events for other bundles, or events arriving once nothing is pending, are ignored;
			// the answer keeps the listener registered only while this request still waits,
			// because the manager drops a listener that answers false.
			Func<object, AssetBundleData.AssetBundleInfo, float, bool> listener = delegate(object _event, AssetBundleData.AssetBundleInfo _info, float _progress)
			{
				if (pending == 0 || bundles.Any(b => b.FileHash == _info.FileHash) == false)
					return pending > 0;
				// A fail or an abort marks the whole request failed, but the bundle still counts
				// as reported.
				if ((AssetBundleManager.EBundleEvent)_event == AssetBundleManager.EBundleEvent.ESuccess)
					AssetBundleLoaded(_info);
				else
					status = RequestResult.Status.Failed;
				pending--;
				// Progress is the share of reported bundles: with 4 bundles, the third report
				// leaves pending at 1, giving (4 - 1) / 4 = 0.75.
				m_currentRequest.Progress((bundles.Length - pending) / (float)bundles.Length);
				return pending > 0;
			};
			// The listener goes in before the downloads start, because a bundle already in memory
			// reports success at once inside DownloadAssetBundle.
			_assetBundleManager.AddListener(AssetBundleManager.EBundleEvent.ESuccess, listener);
			_assetBundleManager.AddListener(AssetBundleManager.EBundleEvent.EFail, listener);
			_assetBundleManager.AddListener(AssetBundleManager.EBundleEvent.EAbort, listener);

			foreach (AssetBundleData.AssetBundleInfo bundleInfo in bundles)
			{
				_assetBundleManager.DownloadAssetBundle(this, m_baseURL, bundleInfo);
			}

			// With no bundles, pending starts at 0, so the loop is skipped and the request ends as
			// succeeded with an empty model.
			while (pending > 0)
				yield return null;

			OnBundleManagerFinished(status);
		}

		void OnBundleManagerFinished(RequestResult.Status _status)
		{
			Result = new QueryResult(m_currentRequest, new RequestResult(_status));
			m_currentRequest.EndRead(Result.Request.RequestResult, m_missionData);
		}

		void AssetBundleLoaded(AssetBundleData.AssetBundleInfo _bundleInfo)
		{
			m_missionData.AddAssetBundle(_bundleInfo);
		}

		public override bool BeginRead<T>( Request _request )
		{
			Query<MissionData> askedBundleRequest = Convert(_request);
			m_queuedRequests.Add(askedBundleRequest);
			return false;
		}

		Query<MissionData> Convert( Request _askedRequest )
		{
			Query<MissionData> result = _askedRequest as Query<MissionData> ?? new Query<MissionData>(_askedRequest.Param);
			return result;
		}

		protected override IEnumerator UpdateAsync()
        {
			AssetBundleManager assetBundleManager = AssetBundleManager.Instance;
			// This registers the manager's per-update check, which unloads unrequested bundles
			// once 15 seconds of real time have passed and time is not paused.
			assetBundleManager.AutoUnloadEnabled = true;

            while (Running)
            {
                yield return new WaitForEndOfFrame();

                if (m_currentRequest != null)
                {
                    m_currentRequest = null;
                }
                while (m_queuedRequests.Count == 0)
                    yield return new WaitForEndOfFrame();
                if (m_queuedRequests.Count > 0)
                {
                    do
                    {
                        m_currentRequest = m_queuedRequests[0];
                    } while (m_currentRequest == null);
                    MissionProviderInput query = m_currentRequest.Param as MissionProviderInput;

                    // Yielding the nested coroutine holds this loop until every bundle of the
                    // request has been reported and the query has been ended.
                    yield return StartCoroutine(UpdateNetworkState(query, assetBundleManager));
                }

                while (m_currentRequest == null)
                    yield return new WaitForEndOfFrame();

                m_queuedRequests.RemoveAt(0);
                m_currentRequest = null;
            }
            yield break;

        }
    }
}
