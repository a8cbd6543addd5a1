/*
 * Plain class whose private constructor blocks construction from outside, with a static field of
 * its own type.
 */
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.DataHandling.Bridges;
using global::Database;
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
