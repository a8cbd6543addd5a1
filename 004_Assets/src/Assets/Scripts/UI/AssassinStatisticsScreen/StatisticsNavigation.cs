/*
 * Component with a list of GenericStatisticsTab and fields for a last and a current tab;
 * GetInitialized takes a tab list, and none of its methods changes state.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.AssassinStatisticsScreen;
using UnityEngine;

namespace Assets.Scripts.UI.AssassinStatisticsScreen {
	public class StatisticsNavigation : MonoBehaviour {
		private List<GenericStatisticsTab> m_tabs;

		GenericStatisticsTab m_lastTab;
		GenericStatisticsTab m_currentTab;

		public void GetInitialized(List<GenericStatisticsTab> _tabs) {
		}

		void OnDestroy() {
		}

		void OnClickedTab() {
		}
	}
}
