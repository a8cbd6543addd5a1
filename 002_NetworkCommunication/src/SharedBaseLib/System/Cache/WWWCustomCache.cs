using System;
using System.Collections.Generic;
using System.IO;
using SharedBaseLib.Core;
using UnityEngine;

namespace SharedBaseLib.System.Cache
{
	/// <summary>
	/// The game's own cache of downloads: a URL written "url|hash" is downloaded once, kept under its hash
	/// in the cache folder, and read from there while the hash stays the same.
	/// </summary>
	public class WWWCustomCache
	{
		public delegate void TProgress(params object[] _params);

		static WWWCustomCache s_instance;
		readonly List<SimpleItem> m_items = new List<SimpleItem>();
		string m_folder;

		public static WWWCustomCache Instance	{ get { return s_instance ?? (s_instance = new WWWCustomCache()); } }

		/// <summary>
		/// When set, the cache is used only while Unity's Caching is enabled.
		/// </summary>
		public static bool EnabledCheck { get; set; }

		public void Initialize()
		{
			if (m_folder == null)
			{
				m_folder = Path.Combine(Application.temporaryCachePath, "WWWCustomCache");
				Directory.CreateDirectory(m_folder);
				Updater.AddUpdatableObject(Update);
			}
		}

		/// <summary>
		/// Starts loading the URL; the item reports _progress scaled by _progressPart until it is done.
		/// </summary>
		public Item LoadAsync(string _url, TProgress _progress, float _progressPart)
		{
			string[] parts = _url.Split('|');
			string cacheFile = null;
			if (parts.Length > 1 && (EnabledCheck == false || Caching.enabled))
			{
				cacheFile = Path.Combine(m_folder, parts[1]);
			}
			bool cached = cacheFile != null && File.Exists(cacheFile);
			WWW www = new WWW(cached ? new Uri(cacheFile).AbsoluteUri : parts[0]);
			SimpleItem item = new SimpleItem(www, cached ? null : cacheFile, _progress, _progressPart);
			m_items.Add(item);
			item.Update();
			return item;
		}

		/// <summary>
		/// Ends the loads in progress: their items are done, without object.
		/// </summary>
		public void Abort()
		{
			m_items.ForEach(delegate(SimpleItem _item) { _item.Abort(); });
			m_items.Clear();
		}

		void Update()
		{
			m_items.ForEach(delegate(SimpleItem _item) { _item.Update(); });
			m_items.RemoveAll(delegate(SimpleItem _item) { return _item.IsDone; });
		}
	}
}
