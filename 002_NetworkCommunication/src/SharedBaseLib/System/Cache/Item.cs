using System;

namespace SharedBaseLib.System.Cache
{
	/// <summary>
	/// Something the cache loads: its progress, and once done its object (null when it failed, with the error).
	/// </summary>
	public abstract class Item : IDisposable
	{
		public object Object { get; protected set; }
		public float Progress { get; protected set; }
		public bool IsDone { get; protected set; }
		public string Error { get; protected set; }

		public abstract void Dispose();
	}
}
