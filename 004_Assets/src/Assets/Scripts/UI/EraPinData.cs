/*
 * Holds the state of one era pin on the globe: its lock flag, its EarthSpinManager pin identifier,
 * the marker object it points to and whether it starts selected. The EraTab it belongs to is
 * reached through CorresPondingTab. EraTab keeps its own link back to the pin, in
 * m_correspondingPin. Private references hold the pin's tweens, lock and go-button sprites,
 * location image, line renderer and line start object for the activation and deactivation
 * animations.
 */
using Assets.Scripts.UI.EnvironmentBridge;
using UnityEngine;
using Assets.Scripts.UI;

namespace Assets.Scripts.UI {
    public class EraPinData : MonoBehaviour {
        #region member variables
        public bool Locked = false;
        public EarthSpinManager.EPin pin;

        public GameObject CorrespondingMarker;
        /// <summary>
        /// False unless set in the inspector, so a pin starts unselected by default.
        /// </summary>
        public bool SelectedOnStartup = false;

        private TweenPosition m_animatedLineEnd;
        private UISprite m_lockGraphic;
        private UITexture m_locationImage;
        private TweenScale m_tweenScale;
        private TweenAlpha m_contentAlphaTween;
        private LineRenderer m_lineRenderer;
        private UISprite m_goButton;
        private GameObject m_lineRendererStart;
		#endregion
		/// <summary>
		/// A bool field, so it starts false on every new instance.
		/// </summary>
		private bool m_isInitalized;

		#region properties
		/// <summary>
		/// An auto-property, null until some script assigns the tab. Setting it does not set the
		/// tab's m_correspondingPin in return.
		/// </summary>
		public EraTab CorresPondingTab {
			get;
			set;
		}
        #endregion

        #region Region Pin Operation
        #region AwakeStart

        void Awake() {
		}

        void Start()
        {
        }

        void Init() {
		}

        /// <summary>
        /// Please note Old name Handle... Otherwise it's to easy to overright this one.
        /// </summary>
        void RegisterPinToEartSpinner() {
		}
		#endregion

        #region Update

        void UpdateLocationPins() {
		}

        void Update() {
		}
		#endregion

        #region PinActivation

        public void GetActivated() {
		}
		#endregion

        #region PinDeActivation

        public void GetDeActivated() {
		}
		#endregion
        #endregion

        /// <summary>
        /// Unity's MonoBehaviour.StopCoroutine takes a string, an IEnumerator or a Coroutine, so
        /// this parameterless method is a separate overload. Calls that pass an argument still
        /// reach Unity's version.
        /// </summary>
        void StopCoroutine() {
		}

        #region animations

        void ActivationAnimation() {
		}

		#endregion
		
		#region animations
		
		void DeActivationAnimation() {
		}
		#endregion

        void SpinGlobe() {
		}
	}
}
