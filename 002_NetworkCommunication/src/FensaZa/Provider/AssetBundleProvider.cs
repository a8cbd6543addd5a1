/*
 * Serves queued asset-bundle queries one at a time. BeginRead wraps each request in a query with
 * the same parameter and queues it. The UpdateAsync coroutine takes the head of the queue and runs
 * UpdateNetworkState on it. UpdateNetworkState publishes an in-progress Result for each bundle,
 * then ends the query as failed when there are no bundles, or as succeeded with the collected
 * bundle result.
 */
using System;
using SharedBaseLib.Core;
using FensaZa.Communication;
using System.Collections;
using UnityEngine;

using System.Security.Cryptography;


using FensaZa.AssetBundles;

namespace FensaZa.Provider
{
    class AssetBundleProvider : IProvider
    {
        BBList<Query<AssetBundleProviderResult>> m_queuedRequests = new BBList<Query<AssetBundleProviderResult>>();
        Query<AssetBundleProviderResult>    m_currentRequest;

        string m_baseURL;
		public string BaseURL					{ set { m_baseURL = value;} }

        int m_currentProcess;
        int CurrentProcess						{ set {m_currentProcess = value;} }

        AssetBundleProviderResult m_bundleResult;
        AssetBundleProviderResult ProviderResult { set { m_bundleResult= value; } }

        public AssetBundleProvider()
        {
        }
        
        public override void Initialize()
        {
        }

		/// <summary>
		/// Only queries whose result type is AssetBundleProviderResult are routed to this provider.
		/// </summary>
		public override bool Accepts(Type _type)
		{
			return _type == typeof(AssetBundleProviderResult);
		}

		IEnumerator UpdateNetworkState(AssetBundleProviderInput _input, AssetBundleManager _assetBundleManager)
        {
			int bundleCount = _input.AssetBundles.Count;
			// A fresh result is made on each run, so bundles from an earlier query don't carry
			// over.
			ProviderResult = new AssetBundleProviderResult();
			// Zero bundles ends the query at once as failed, with a null result object.
			if (bundleCount == 0)
			{
				// send fail
				Result = new QueryResult(m_currentRequest, new RequestResult(RequestResult.Status.Failed));
				m_currentRequest.EndRead(Result.Request.RequestResult, null);
				yield break;
			}

			for (int i = 0; i < bundleCount; i++)
            {
                // The step is repeated as long as no current request is set.
                do
                {
					// Progress is the share of bundles before index i. For 3 bundles it steps 0,
					// 0.33, 0.67; the value 1 only comes with the Succeeded status.
					float progress = i / (float)bundleCount;

					m_requests.Set(typeof(AssetBundleProvider), new Query<AssetBundleProviderResult>(null));
                    Result = new QueryResult(m_currentRequest, new RequestResult(RequestResult.Status.InProgress, progress));
                    yield return new WaitForSeconds(TimeBetweenUpdates);

                    // Republishes the same progress after each TimeBetweenUpdates wait until the
                    // stored result reports at least that much, or the current request is cleared.
                    while (Result.Request.RequestResult.Progress < progress && m_currentRequest != null)
                    {
                        m_requests.Set(typeof(AssetBundleProvider), new Query<AssetBundleProviderResult>(null));
                        if (m_currentRequest != null)
                        {
                            Result = new QueryResult(m_currentRequest, new RequestResult(RequestResult.Status.InProgress, progress));
                        }
                        yield return new WaitForSeconds(TimeBetweenUpdates);
                    }
                } while (m_currentRequest == null);
            }

            Result = new QueryResult(m_currentRequest, new RequestResult(RequestResult.Status.Suceeded));
            m_currentRequest.EndRead(Result.Request.RequestResult, m_bundleResult);
        }

		/// <summary>
		/// Adds to the result that UpdateNetworkState hands to EndRead on success.
		/// </summary>
		void AssetBundleLoaded(AssetBundleData.AssetBundleInfo _bundleInfo)
		{
			m_bundleResult.AddAssetBundle(_bundleInfo);
		}

		/// <summary>
		/// Returns false because the read isn't served now; it is queued for UpdateAsync.
		/// </summary>
		public override bool BeginRead<T>( Request _request )
		{
			Query<AssetBundleProviderResult> askedBundleRequest = Convert(_request);
			m_queuedRequests.Add(askedBundleRequest);
			return false;
		}

		Query<AssetBundleProviderResult> Convert( Request _askedRequest )
		{
			// The query keeps the asked request's parameter, which UpdateAsync reads as an
			// AssetBundleProviderInput.
			Query<AssetBundleProviderResult> result = new Query<AssetBundleProviderResult>(_askedRequest.Param);
			return result;
		}

		protected override IEnumerator UpdateAsync()
        {

            while (Running)
            {
                yield return new WaitForEndOfFrame();
				if (m_currentRequest != null)
				{
					m_currentRequest = null;
				}
                // The head stays in the queue while it is processed.
                if (m_queuedRequests.Count > 0)
                {
                    do
                    {
                        m_currentRequest = m_queuedRequests[0];
                    } while (m_currentRequest == null);
                    AssetBundleProviderInput query = m_currentRequest.Param as AssetBundleProviderInput;

					AssetBundleManager assetBundleManager = AssetBundleManager.Instance;

                    yield return StartCoroutine(UpdateNetworkState(query, assetBundleManager));
                }

				// Waits here so that RemoveAt(0) runs only once both a current request and a
				// Result are set.
				while (m_currentRequest == null || Result == null )
					yield return new WaitForEndOfFrame();

                m_queuedRequests.RemoveAt(0);
				m_currentRequest = null;
            }
            yield break;

        }
    }
}
