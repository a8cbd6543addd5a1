using UnityEngine;

namespace Assets.Scripts.UI.NGUIExtensions {
	/// <summary>
	/// Triggers a particle system
	/// </summary>
	[AddComponentMenu("NGUI/Interaction/Trigger Particals")]
	public class UIParticaleTrigger : MonoBehaviour {
		/// <summary>
		/// Private but serialized; the system and both modes are set in the Inspector.
		/// </summary>
		[SerializeField] private ParticleSystem mSystem;

		[SerializeField] private Trigger mTrigger;

		[SerializeField] private Stop mStop;

		#region Unity

		private void Awake() {
		}

		/// <summary>
		/// Hover trigger for particl system
		/// </summary>
		/// <param name="isOver">if mouse is hovering the control</param>
		private void OnHover(bool isOver) {
		}

		/// <summary>
		/// Prees trigger for particl system
		/// </summary>
		/// <param name="isPressed">if the control is pressed</param>
		private void OnPress(bool isPressed) {
		}

		/// <summary>
		/// On click trigger for particl system
		/// </summary>
		private void OnClick() {
		}
		#endregion

		#region Enum stuff
		/// <summary>
		/// Unity saves enum fields as their underlying number, so reordering or inserting members
		/// changes what saved components select.
		/// </summary>
		public enum Trigger
        {
            OnClick,		// On Mouse Click
            OnMouseOver,	// Mouse Over
            OnMouseOut,		// Mouse Out
            OnPress,		// On Mouse Button Down
            OnRelease,		// On Mouse Button Up
        }

		/// <summary>
		/// Same names as Trigger but a separate type; Never, the last member, exists only here.
		/// </summary>
		public enum Stop {
			OnClick,		// On Mouse Click
			OnMouseOver,	// Mouse Over
			OnMouseOut,		// Mouse Out
			OnPress,		// On Mouse Button Down
			OnRelease,		// On Mouse Button Up
			Never,			// Stop 'by itself' never
        }
		#endregion
	}
}
