/*
 * Component for one header button, with inspector references to a highlight TweenAlpha, background
 * and icon sprites, a TweenPosition, a label, a BoxCollider, a centre widget and an
 * exclamation-mark sprite; calls to its init, press, select and deselect methods change no state.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Behaviours {
	public class UIButtonHeader : MonoBehaviour {
		public enum EHeaderType {
			/// <summary>
			/// Missions follows -1 and so is 0, then Assassin is 1, up to Codex at 4. m_eHeaderType
			/// stays Invalid until the inspector sets it.
			/// </summary>
			Invalid = -1,

			Missions,
			Assassin,
			Social,
			Shop,
			Codex
		}

		#region inspector variables
		[SerializeField]
		private EHeaderType		m_eHeaderType								= EHeaderType.Invalid;

		[SerializeField]
		private TweenAlpha		m_highLightAlphaTween						= null;

		[SerializeField]
		private UISprite		m_background								= null;

		[SerializeField]
		private TweenPosition	m_tweenPosition								= null;

		[SerializeField]
		private UISprite		m_icon										= null;

		[SerializeField]
		private UILabel			m_label										= null;

		[SerializeField]
		private BoxCollider		m_boxCollider								= null;

		[SerializeField]
		private UIWidget		m_centerPlaceHolder							= null;

		[SerializeField]
		private UISprite		m_exclamationMark							= null;
		#endregion

		public void InitButton() {

		}

		void OnDestroy() {

		}

		void CheckForInventoryNotifications() {

		}

		void ShowExclamationmark() {

		}

		void HideExclamationmark() {

		}

		public void PressButton() {

		}

		public void SelectButton() {

		}

		public void DeselectButton() {

		}
	}
}
