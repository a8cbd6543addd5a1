using System;
using SharedBaseLib.Core;
using FensaZa.Communication;
using System.Collections;
using UnityEngine;

using System.Security.Cryptography;

using System.Linq;

using FensaZa.AssetBundles;
using SharedDataLib.Mission;

using SharedBaseLib.Proto;

using MissionList		= SharedDataLib.Mission.MissionList;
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

			foreach (AssetBundleData.AssetBundleInfo bundleInfo in bundles)
			{
				_assetBundleManager.DownloadAssetBundle(this, m_baseURL, bundleInfo);
			}

			OnBundleManagerFinished();
			yield break;
		}

		void OnBundleManagerFinished()
		{
			Result = new QueryResult(m_currentRequest, new RequestResult(RequestResult.Status.Suceeded));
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
			Query<MissionData> result = new Query<MissionData>(_askedRequest.Param);
			return result;
		}

		protected override IEnumerator UpdateAsync()
        {
			AssetBundleManager assetBundleManager = AssetBundleManager.Instance;
			assetBundleManager.AutoUnloadEnabled = true;

            while (Running)
            {
                yield return new WaitForEndOfFrame();

                if (m_currentRequest != null)
                {
                    m_currentRequest = null;
                }
                if (m_queuedRequests.Count > 0)
                {
                    do
                    {
                        m_currentRequest = m_queuedRequests[0];
                    } while (m_currentRequest == null);
                    MissionProviderInput query = m_currentRequest.Param as MissionProviderInput;

                    StartCoroutine(UpdateNetworkState(query, assetBundleManager));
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
