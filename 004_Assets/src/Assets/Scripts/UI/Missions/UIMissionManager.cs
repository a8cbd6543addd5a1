using UnityEngine;
using Assets.Scripts.Utils.Timer;
using Assets.Scripts.Utils.Maths;
using Assets.Scripts.Manager;
using Assets.Scripts.Extension;
using Assets.Scripts.Menu2D.Mission;
using TestingUI;
using Assets.Scripts.Services.Social;
using SharedDataLib.Character;
using SharedBaseLib;
using UniLinq;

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
