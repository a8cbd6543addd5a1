using AcierProtocol;
using System.Collections.Generic;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.AssassinStatisticsScreen;
using Assets.Scripts.UI.Behaviours;
using UnityEngine;
using Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.UI.AssassinStatisticsScreen {
	public class StatisticsData : MonoBehaviour {
		[SerializeField] AssassinInfohandler m_assassinInfohandler = null;

		[SerializeField] GenericStatisticsTab m_tabPrefab = null;
		[SerializeField] UITable m_primaryStatsContainer = null;
		[SerializeField] UITable m_secondaryStatsContainer = null;

		[SerializeField] UIAssassinSelectionHelper m_assassinSelectionHelper = null;



		public struct genericStat {
			public string statTextureIdentifier;

			public string name;
			public string description;
			public string value;

			public bool primary;
		}

		readonly List<genericStat> m_statList = new List<genericStat>();

		readonly List<GenericStatisticsTab> m_statTabList = new List<GenericStatisticsTab>();

		readonly Dictionary<EAssassinStat, float>	m_valueDict = new Dictionary<EAssassinStat, float>();

		void OnDestroy() {
		}

		void Start() {
		}

		void InitializeScreen() {
		}

		void GetValues () {
		}

		void CreateElements() {
		}

		void UpdateElements() {
		}

		void UpdateDataOnAssassinChange() {
		}
	}
}
