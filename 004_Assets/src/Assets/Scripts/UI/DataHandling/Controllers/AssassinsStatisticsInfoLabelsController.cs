/*
 * Component exposing a public StatisticsInfoLabel list for the inspector; its Awake and per-frame
 * Update change no state.
 */
using System.Collections.Generic;
using Assets.Scripts.Database;
using Assets.Scripts.UI.DataHandling.Bridges;
using Database;
using UnityEngine;


namespace Assets.Scripts.UI.DataHandling.Controllers  
{
	public class AssassinsStatisticsInfoLabelsController : MonoBehaviour
	{

		#region PUBLIC

		public List<StatisticsInfoLabel> InfoLabels;

		#endregion

		#region MONOBEHAVIOUR

		void Awake () {
		}
		
		void Update()
		{
		}

		#endregion
	}
}
