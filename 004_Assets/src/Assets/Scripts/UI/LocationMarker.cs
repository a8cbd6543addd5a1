/*
 * A map marker for one city. CityIdentifier names the city, and its position tween, marker
 * transform, line contact object and pin scale tween are set in the inspector.
 */
using UnityEngine;

namespace Assets.Scripts.UI {
	public class LocationMarker : MonoBehaviour {
		#region member variables
		/// <summary>
		/// Hidden from the inspector; until code assigns it, it holds Rome, the enum's first value.
		/// </summary>
		[HideInInspector] public LocationSelectionData.CityIdentifier CityIdentifier;
		public TweenPosition AnimatedObject;
		[SerializeField] Transform m_marker;
		public GameObject lineRenderContact;
		[SerializeField] TweenScale m_pin;
		#endregion
		#region startup methods
		void Start() {
		}
		#endregion
		public void GetActivated() {
		}

		public void GetDeActivated() {
		}
		void Update() {
		}
	}
}
