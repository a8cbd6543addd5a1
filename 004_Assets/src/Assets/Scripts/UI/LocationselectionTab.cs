/*
 * A location tab component on the prefab that LocationSelectionData copies. For each copy that
 * class sets the GameObject name, selectedOnStartUp, MissionStartButtonParent's Region and name,
 * and the Header text. The other references are set on the prefab in the inspector.
 * LocationSelectionNavigation takes a list of these tabs in GetInitialized.
 */
using UnityEngine;
using Assets.Scripts.UI.State.MissionSelection;
namespace Assets.Scripts.UI {
	public class LocationselectionTab : MonoBehaviour {
		#region member variables
		/// <summary>
		/// Must be assigned on the prefab, because CreateElements writes its Region and name
		/// without checking for null.
		/// </summary>
		public UILocationSelector MissionStartButtonParent;
		public UILocationSelector MissionStartButtonChild;
		/// <summary>
		/// Optional: CreateElements sets its text only when it is assigned.
		/// </summary>
		public UIExtendedLabel Header;
		public UITexture Image;
		public UIExtendedLabel Level;
		[SerializeField] UIExtendedLabel m_lockLabel;
		[HideInInspector] public LocationSelectionData.CityIdentifier cityIdentifier;
		/// <summary>
		/// Hidden but serialized; CreateElements sets it true only on the tab of the era's first
		/// location.
		/// </summary>
		[HideInInspector] public bool selectedOnStartUp = false;
		[SerializeField] TweenScale m_scaleTween;
		[SerializeField] GameObject lineRenderContact;
		[SerializeField] BoxCollider m_tabActivator;
		[SerializeField] LineRenderer m_lineRenderer;
		[HideInInspector] public LocationMarker correspondingMarker;
		[SerializeField] TweenPosition m_animatedObject;
		[SerializeField] UISprite m_highLight;
		[HideInInspector] public bool locked;
		[HideInInspector] public bool activated = false;
		#endregion
		#region Tab de/activation control
		
		public void GetActivated() {
		}
		
		public void GetDeActivated() {
		}
		#endregion

		#region update
		public void UpdateStatus() {
		}
		void Update()
        {
        }

        void DrawLine() {
		}
		#endregion
	}
}
