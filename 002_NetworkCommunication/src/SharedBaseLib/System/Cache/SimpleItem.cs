using System.IO;
using UnityEngine;

namespace SharedBaseLib.System.Cache
{
	/// <summary>
	/// One download of WWWCustomCache: the WWW, kept in the cache file once it has come in.
	/// </summary>
	public class SimpleItem : Item
	{
		readonly WWW m_www;
		readonly string m_cacheFile;
		readonly WWWCustomCache.TProgress m_progress;
		readonly float m_progressPart;

		/// <summary>
		/// _cacheFile: where to keep what is downloaded, or null when it is not to be kept.
		/// </summary>
		internal SimpleItem(WWW _www, string _cacheFile, WWWCustomCache.TProgress _progress, float _progressPart)
		{
			m_www = _www;
			m_cacheFile = _cacheFile;
			m_progress = _progress;
			m_progressPart = _progressPart;
		}

		internal void Update()
		{
			if (IsDone)
			{
				return;
			}
			Progress = m_www.progress * m_progressPart;
			if (m_progress != null)
			{
				m_progress(this, Progress);
			}
			if (m_www.isDone)
			{
				if (string.IsNullOrEmpty(m_www.error))
				{
					if (m_cacheFile != null)
					{
						File.WriteAllBytes(m_cacheFile, m_www.bytes);
					}
					Object = m_www;
				}
				Error = m_www.error;
				IsDone = true;
			}
		}

		internal void Abort()
		{
			Error = "Aborted";
			IsDone = true;
		}

		public override void Dispose()
		{
			m_www.Dispose();
		}
	}
}
