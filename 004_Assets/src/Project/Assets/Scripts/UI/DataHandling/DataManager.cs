using Action_HUD;
using Assets.Scripts.Game;
using Assets.Scripts.Game.ConfigReading;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.DataHandling.Bridges;
using Assets.Scripts.UI.DataHandling.Bridges.ScoreScreen.Dynasty;
using Assets.Scripts.UI.DataHandling.Bridges.ScoreScreen.Reward;
using AcierEnvironment;
using global::Database;
using Game;
using UnityEngine;

namespace Assets.Scripts.UI.DataHandling
{
	public class DataManager
	{
		private static DataManager m_instance;
		
		private DataManager()
		{

		}
    }
}
