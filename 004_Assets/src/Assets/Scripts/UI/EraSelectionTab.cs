/*
 * A globe era tab that holds the header, date and image labels, the mission start button objects,
 * and hidden run-time state: city, era marker, pin, lock and activation flags, plus the rotation
 * the globe turns to. Activate and Deactivate are public entry points that only forward to
 * GetActivated and GetDeActivated. Tabs of this type are what EraSelectionNavigation collects
 * through GetInitialized or RegisterTab.
 */
using Assets.Scripts.UI;
using Assets.Scripts.UI.EnvironmentBridge;
using UnityEngine;

namespace Assets.Scripts.UI {
	public class EraSelectionTab : MonoBehaviour {
		#region MemberVariables
		public GameObject MissionStartButtonParent;
		public GameObject MissionStartButtonChild;
		public UIExtendedLabel Header;
		public UIExtendedLabel date;
		public UITexture Image;
		[SerializeField] UIExtendedLabel m_lockedLabel;
		[SerializeField] TweenScale m_scaleTween;
		public UIExtendedLabel m_date;
		[SerializeField] GameObject lineRenderContact;
		[SerializeField] BoxCollider m_tabActivator;
		/// <summary>
		/// Hidden but still serialized; left unassigned it holds Rome, the first CityIdentifier
		/// value.
		/// </summary>
		[HideInInspector] public LocationSelectionData.CityIdentifier cityIdentifier;
		[SerializeField] LineRenderer m_lineRenderer;
		[HideInInspector] public bool selectedOnStartUp = false;
		[SerializeField] UISprite m_HighLight;
		[HideInInspector] public EraMarker correspondingMarker;
		[HideInInspector] public bool locked;
		[HideInInspector] public EarthSpinManager.EPin pin;
		/// <summary>
		/// Starts false; scripts can read it to see whether this tab is the active one.
		/// </summary>
		[HideInInspector] public bool activated = false;
		TweenPosition m_animatedObject;

		/// <summary>The rotation the globe turns to when the tab's pin is used.</summary>
		[HideInInspector] public Vector3 LookAtVector;
		#endregion
		
		#region Tab de/activation control
		/// <summary>
		/// Forwards to GetActivated, so Activate and GetActivated lead to the same activation
		/// steps.
		/// </summary>
		public void Activate() {
			GetActivated();
		}

		/// <summary>
		/// Forwards to GetDeActivated, in the same way Activate forwards to GetActivated.
		/// </summary>
		public void Deactivate() {
			GetDeActivated();
		}

		public void GetActivated() {
		}

		public void GetDeActivated() {
		}
		#endregion
		
		void OnEarthSpinDone() {
		}

		#region Update
		public void UpdateStatus() {
		}
		#endregion
		
	void DrawLine() {
		}
	}
}
