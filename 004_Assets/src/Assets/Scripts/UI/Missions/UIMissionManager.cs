/*
 * A singleton mission UI manager with the manager lifecycle, where Initialize, PurgeManager and
 * Clear do nothing and ResetManager only calls Clear.
 */
using UnityEngine;
using SharedBaseLib;
using SolraDor.Utils;

namespace Assets.Scripts.UI.Missions
{
	public class UIMissionManager : Singleton<UIMissionManager>, Interfaces.IManager
	{
		public UIMissionManager() 
		: base()
		{
		}
			
		public void Initialize()
		{
		}
		
		public void PurgeManager()
		{
		}
		
		public void ResetManager()
		{
			Clear();
		}

		public void Clear()
		{
		}
		
		#region Updates
		private void UpdateMissionList()
		{
		}
		#endregion
	}
}
