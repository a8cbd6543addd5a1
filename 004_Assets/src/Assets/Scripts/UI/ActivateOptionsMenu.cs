using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State;
using UnityEngine;

namespace Assets.Scripts.UI {
	public class ActivateOptionsMenu : MonoBehaviour {
		#region member variables
		[SerializeField] UIButton m_trigger;
		/// <summary>
		/// Set per instance in the inspector; it stays false unless turned on there.
		/// </summary>
		[SerializeField] bool inGame = false;
		/// <summary>
		/// The option screen, we don't need a state for it, since it's a man pop-up screen!
		/// </summary>
		private UIScreen m_optionsScreen;
		#endregion
		#region internal methods
		void Start() {
		}

		void Ondestroy() {
		}

		/// <summary>
		/// Activates the menu.
		/// </summary>
		void ActivateMenu() {
		}
		#endregion
	}
}
