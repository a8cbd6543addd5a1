using UnityEngine;
using System.Collections.Generic;
using System;

using SharedBaseLib.System;

using System.Collections;
using SharedBaseLib.Core;
using System.IO;

using FensaZa.Communication;
using SharedBaseLib.System.Cache;
using System.Threading;

namespace FensaZa.AssetBundles
{
	public class AsyncLoadResult<T> : IAsyncResult 
		where T : UnityEngine.Object
	{
		readonly ManualResetEvent WaitHandle = new ManualResetEvent(false);

		readonly IEnumerator m_bundleLoadEnum;
		AssetBundleRequest m_loadAssetEnum;
		readonly AssetBundleManager.BundleInfo m_Info;
		readonly string m_Name;
		object m_asyncState;

		internal AsyncLoadResult(AssetBundleManager.BundleInfo _info, string _resource)
		{
			m_Info = _info;
			m_Name = _resource;

			m_bundleLoadEnum = m_Info == null ? null : m_Info.LoadAsync();
			m_loadAssetEnum = m_Info == null || m_Info.Bundle == null ? null : m_Info.Bundle.LoadAssetAsync(m_Name, typeof(T));
			if (IsCompleted)
				WaitHandle.Set();
			else
				m_loadAssetEnum.completed += _request => WaitHandle.Set();
		}

		/// <summary>True when the asset can't be had: its bundle isn't here or doesn't hold it.</summary>
		public bool Failed { get { return uObject == null; } }

		/// <summary>The asset, from its bundle once the bundle is here.</summary>
		public T uObject { get { return m_Info == null || m_Info.Bundle == null ? null : m_Info.Bundle.LoadAsset(m_Name, typeof(T)) as T; } }

		#region IAsyncResult Members

		public object AsyncState { get { return m_asyncState; } internal set { m_asyncState = value; } }
		public WaitHandle AsyncWaitHandle { get { return WaitHandle; } }
		public bool CompletedSynchronously { get { return false; } }

		public bool IsCompleted 
		{
			get
			{
				return m_loadAssetEnum == null || m_loadAssetEnum.isDone;
			}
		}

		#endregion
	}

	public class AssetBundleManager
	{
		#region Events

		public enum EBundleEvent
		{
			EStart,
			EProgress,
			EFail,
			EAbort,
			ESuccess,
		}

		#endregion


		#region Members

		const float c_DownloadPart = 0.5f;

		private static AssetBundleManager s_instance;
		private readonly BBList<BundleInfo> m_DownloadQueue = new BBList<BundleInfo>();

		readonly BBDictionary<int, BBList<Func<object, AssetBundleData.AssetBundleInfo, float, bool>>> m_Listeners = 
			new BBDictionary<int, BBList<Func<object, AssetBundleData.AssetBundleInfo, float, bool>>>();

		private readonly BBDictionary<string, BundleInfo> m_dictAssetBundleRefs;

		private bool		m_callbackAdded = false;
		private bool		m_autoUnloadEnabled = false;

		private BundleInfo	m_currentJob;
		private bool		m_potentialConnectionIssue;
		private string		m_lastError;
		private float		m_lastDownloadStart;

		#endregion

		#region Properties

		BundleInfo CurrentJob	{ set { m_currentJob = value; if(value != null) {LastDownloadStart = Time.realtimeSinceStartup;} } }
		public static AssetBundleManager Instance	{ get { return s_instance ?? (s_instance = new AssetBundleManager()); } }

		bool PotentialConnectionIssue				{ set { m_potentialConnectionIssue = value; if (value == true) LastDownloadStart = Time.realtimeSinceStartup;} }
		public string LastError						{ get { return m_lastError; } private set { m_lastError = value; } }
		float LastDownloadStart						{ set { m_lastDownloadStart = value; } }

		public bool AutoUnloadEnabled
		{
			set
			{
				if (value == true)
				{
					RemoveUnloadCallback();
					m_callbackAdded = true;
					Updater.AddUpdatableObject(CheckAutoUnload);
				}
				else
				{
					RemoveUnloadCallback();
				}
				m_autoUnloadEnabled = value;
			}
		}

		#endregion

		/// <summary>The bundle asked for with this info, or null.</summary>
		internal BundleInfo Find(AssetBundleData.AssetBundleInfo _bundleInfo)
		{
			return _bundleInfo == null ? null : m_dictAssetBundleRefs.Get(_bundleInfo.FileHash ?? string.Empty, null);
		}

		AssetBundleManager()
		{
			m_dictAssetBundleRefs = new BBDictionary<string, BundleInfo>();
		}

		#region Events handling

		void OnCacheProgress (params object[] _params)
		{
			Assertion.Check(_params.Length == 2, "Wrong number of parameter");
			Assertion.Check(_params[0] is Item, "Wrong param 0");
			Assertion.Check(_params[1] is float, "Wrong param 1");

			Item item = _params[0] as Item;

			SimpleItem simpleItem = item as SimpleItem;

			AssetBundleManager.BundleInfo info = simpleItem.Object as AssetBundleManager.BundleInfo;

			if (info != null)
			{
				InvokeEvent(EBundleEvent.EProgress, info, item.Progress);
			}
		}

		/// <summary>
		/// Calls _listener(event, bundle, progress) on each event of the type until it answers false.
		/// </summary>
		public void AddListener(EBundleEvent _type, Func<object, AssetBundleData.AssetBundleInfo, float, bool> _listener)
		{
			BBList<Func<object, AssetBundleData.AssetBundleInfo, float, bool>> functors = m_Listeners.Get((int)_type, null);
			if (functors == null)
			{
				functors = new BBList<Func<object, AssetBundleData.AssetBundleInfo, float, bool>>();
				m_Listeners.Add((int)_type, functors);
			}
			functors.Add(_listener);
		}

		void InvokeEvent(EBundleEvent _type, BundleInfo _info, float _progress)
		{
			BBList<Func<object, AssetBundleData.AssetBundleInfo, float, bool>> functors = m_Listeners.Get((int)_type, null);
			if (functors == null)
				return;

			functors.RemoveAll(delegate(Func<object, AssetBundleData.AssetBundleInfo, float, bool> value) 
			{
				return value(_type, _info.Info, _progress) == false;
			});
		}
		#endregion

		#region Control
		void QueueJob()
		{
			if (m_currentJob == null && m_DownloadQueue.Count > 0)
			{
				CurrentJob = m_DownloadQueue[0];
				m_DownloadQueue.RemoveAt(0);
				SharedBaseLib.Core.Updater.AddUpdatableObject(m_currentJob.Load);
				InvokeEvent(EBundleEvent.EStart, m_currentJob, 0);
			}
		}

		public void DownloadAssetBundle(IProvider _requester, string _baseURL, AssetBundleData.AssetBundleInfo _bundleInfo)
		{
			//Caching
			WWWCustomCache.EnabledCheck = false;
			WWWCustomCache.Instance.Initialize();

			BundleInfo info = m_dictAssetBundleRefs.Get(_bundleInfo.FileHash, null);
			if (info == null)
			{
				info = new BundleInfo(_requester, _baseURL, _bundleInfo);
				m_dictAssetBundleRefs.Add(_bundleInfo.FileHash, info);
				m_DownloadQueue.Add(info);

				// If no queued item are currently downloading, then start the job
                QueueJob();
			}
			else
			{
				if (info.Requesters.Contains(_requester) == false)
					info.Requesters.Add(_requester);
				// Already loaded: served from memory
				if (info.Bundle != null)
					InvokeEvent(EBundleEvent.ESuccess, info, 1.0f);
			}
		}

		/// <summary>
		/// The requester no longer uses its bundles: those nobody else uses can be unloaded.
		/// </summary>
		public void RemoveRequester(IProvider _requester)
		{
			m_dictAssetBundleRefs.ForEach(delegate(ref BundleInfo element)
			{
				element.Requesters.Remove(_requester);
			});
		}

		public void AbortOutstandingDownloads()
		{
			WWWCustomCache.Instance.Abort();

			if (m_currentJob == null)
				return;

			m_dictAssetBundleRefs.Remove(m_currentJob.Info.FileHash);
			InvokeEvent(EBundleEvent.EAbort, m_currentJob, 0);
			SharedBaseLib.Core.Updater.RemoveUpdatableObject(m_currentJob.Load);
			m_currentJob = null;
		}
		#endregion

		#region Unloading

		private void RemoveUnloadCallback()
		{
			if (m_callbackAdded == true)
			{
				m_callbackAdded = false;
				Updater.RemoveUpdatableObject(CheckAutoUnload);
			}
		}

		internal void CheckAutoUnload()
		{
			if (Time.timeScale == 0 || m_autoUnloadEnabled == false || Time.realtimeSinceStartup < 15)
				return;

			UnloadBundles();
		}

		public void UnloadBundles()
		{
			BBList<BundleInfo> toRemove = new BBList<BundleInfo>();

			m_dictAssetBundleRefs.ForEach(delegate(ref BundleInfo element) 
			{
				if (element.LoadOnDemand == false && element.Requesters.Count == 0)
				{
					element.Unload();
					toRemove.Add(element);
				}
			});

			toRemove.ForEach(delegate(BundleInfo element) 
			{
				m_dictAssetBundleRefs.Remove(element.Info.FileHash);
			});
		}
		#endregion

		#region BundleInfo

		internal class BundleInfo
		{
			internal readonly string FullURL;
			internal readonly string BaseURL;
			internal readonly AssetBundleData.AssetBundleInfo Info;
			internal readonly BBList<IProvider> Requesters = new BBList<IProvider>();
			internal readonly bool LoadOnDemand;
			
			internal AssetBundle	Bundle;
			internal bool Unloaded	= false;

			internal BundleInfo(IProvider _requester, string _url, AssetBundleData.AssetBundleInfo _info)
			{
				Info = _info;
				BaseURL = _url;
				LoadOnDemand = _info.LoadOnDemand;

				string unhashedUrl = SharedBaseLib.IO.Path.Combine(BaseURL, Info.SubPath);
				FullURL = unhashedUrl + "|" + _info.FileHash;
				Requesters.Add(_requester);
			}

			bool IsPathValid(string _url)
			{
				return true;
			}

			internal bool Done
			{
				get { return Bundle != null || IsPathValid(FullURL) == false; }
			}

			IEnumerator m_loading;

			internal void Load()
			{
				if (m_loading == null)
					m_loading = LoadAsync();
				if (m_loading.MoveNext() == false)
					SharedBaseLib.Core.Updater.RemoveUpdatableObject(Load);
			}

			internal IEnumerator LoadAsync()
			{
				// If the bundle is already loaded or this path is invalid, don't bother with this Element
				if (Bundle == null && IsPathValid(FullURL))
				{
#if UNITY_EDITOR
					string debug = FullURL;
					int splitIndex = FullURL.IndexOf("test");
					if (splitIndex >= 0)
					{
						debug = FullURL.Substring(splitIndex);
					}
#else
					string debug = FullURL;
#endif
					// Load the bundle
					using (Item item = WWWCustomCache.Instance.LoadAsync( FullURL, AssetBundleManager.Instance.OnCacheProgress, c_DownloadPart))
					{
#if UNITY_EDITOR
						Debug.Log("Requested Bundle: "+debug);
#endif
						while (item.IsDone == false)
							yield return null;

						if (item.Object is WWW)
						{
							WWW www = item.Object as WWW;
							Bundle = www.assetBundle;
						}

						if (item.Object == null)
						{
							// Forget the bundle, so that it is asked for again next time
							AssetBundleManager.Instance.m_dictAssetBundleRefs.Remove(Info.FileHash);
							AssetBundleManager.Instance.LastError = item.Error;
							AssetBundleManager.Instance.InvokeEvent(EBundleEvent.EFail, this, 0.0f);
							AssetBundleManager.Instance.PotentialConnectionIssue = true;
						}
						else
						{
							AssetBundleManager.Instance.InvokeEvent(EBundleEvent.ESuccess, this, 1.0f);
							AssetBundleManager.Instance.LastError = null;
						}
						AssetBundleManager.Instance.CurrentJob = null;
					}

					// Queue the next job (least pending job will have same bundle)
					AssetBundleManager.Instance.QueueJob();
				}
				if (Bundle != null && Info.CacheEntry.Validate(Bundle.name) == false)
					Bundle	= null;

				yield break;
			}

			internal void Unload()
			{
				if (Bundle != null)
				{
					Unloaded = true;

					// Unload all unused Assets
					Resources.UnloadUnusedAssets();
					AssetBundle.DestroyObject(Bundle);
					Bundle = null;
				}
			}
		}
		#endregion

    }
}
