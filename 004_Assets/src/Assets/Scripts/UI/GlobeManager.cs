
/*
 * A globe controller kept in a region named Legacy. It tracks the current and previous EraTab and
 * the spring panel and tween manager. It exposes its list of selection tabs through
 * GetSelectionTabs, which only this class can assign.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.UI.EnvironmentBridge;
using Assets.Scripts.UI;

namespace Assets.Scripts.UI {
    #region Legacy
    public class GlobeManager : MonoBehaviour {
		#region member variables
		EraTab m_lastTab;
		EraTab m_currentTab;
        SpringPanel m_springPanel;
        TweenManager m_tweenManager;
        /// <summary>
        /// The setter is private, so the list is null until this class assigns it.
        /// </summary>
        public List<EraTab> GetSelectionTabs { get; private set; }
		#endregion
		#region internal methods
		void Awake() {
		}
		#endregion
		
		#region initialization
		void Initialize() {
		}

		void InitializeScreen() {
		}

		#endregion
		#region Tab Activation Control
		void OnClicked() {
		}

		/// <summary>
		/// Public, so a pin's GameObject can be passed in from outside as another way to select a
		/// tab.
		/// </summary>
		public void AlternativeClick(GameObject pin) {
		}
		#endregion

		void SendActivationMessage() {
		}
	}
    #endregion
}
