/*
 * Builds the assassin selection for a screen and reports changes to it. When the parent UIScreen
 * activates, SetupScreen reads the user profile, and SetupAvatars fills the
 * UIInteractiveAssassinContainer with one handle per profile assassin, plus a creation-slot handle
 * when m_allowCreation is set, starting at the profile's current assassin; the container's
 * selection event is then subscribed. Each selection change writes the chosen id to the profile
 * and to the state manager's AssassinSelection, raises AssassinSelected for transitions and
 * executes onSelectionChange. Deactivation and destruction unsubscribe from the container.
 */
using System.Collections.Generic;
using Assets.Scripts.Database;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.ScreenManager.SceenPlaceholder;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using global::Database;
using UnityEngine;
using Assets.Scripts.UI.NGUIExtensions.Tweens;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.UI.EnvironmentBridge;
using AcierProtocol;

namespace Assets.Scripts.UI.Behaviours {
	public class UIAssassinSelectionHelper : MonoBehaviour {
		private const float PlaceholderAspectPositionFactor = -0.7f;

		public delegate void AssassinLoadedCallback(UnityEngine.GameObject obj);

		/// <summary>
		/// Listeners run at the end of every OnSelectionChange, after the profile and state ids are
		/// written, so they read the new selection. Awake creates the list when serialization left
		/// it null.
		/// </summary>
		[HideInInspector]
		public List<EventDelegate> onSelectionChange;

		/// <summary>Raised when the assassin shown changes.</summary>
		public event System.Action AssassinSelected;

		#region public inspector vars

		[SerializeField]
		private UIInteractiveAssassinContainer	m_assassinContainer;

		[SerializeField]
		private Material							m_placeHolderMaterial;

		[SerializeField]
		private int								m_assassinOffset;

		[SerializeField]
		private int								m_backgroundSize;

		[SerializeField]
		private bool								m_allowCreation = false;

		[SerializeField]
		private AssassinInfohandler				m_AssassinInfoHandler;

		[SerializeField]
		private UIWidget							m_loadingAnimContainer;

		#endregion

		#region private member variables

		private UIScreen							m_screen								= null;
		private UserProfile							m_profile								= null;
		private CameraMenuManager					m_cameraManager							= null;

		private bool								m_isScreenActive						= false;

		private GameObject							m_currentAvatar							= null;
		private GameObject							m_previousAvatar						= null;
		private Transform							m_background							= null;

		private AssassinLoadedCallback				m_AssassinLoadedCallback				= null;

		private bool								m_isWaitingToSetupAvatars				= false;

		private LoadAnimationManager.SLoadObjectInfo m_loadInfo;
		private LoadAnimationManager m_loadAninMgr;

		private bool m_isCreatingAssassin;

		private static float		s_assassinAnimationNormalizedTime = 0;
		private static int			s_assassinAnimationNameHash = 0;
		private static GameObject m_transferredAssassin;

 		#endregion

		/// <summary>
		/// Only transitions raise AssassinSelected; the setup passes false, so activating the
		/// screen by itself raises nothing here.
		/// </summary>
		public void UpdateAssassin(bool _transition)
		{
			if (_transition && AssassinSelected != null)
				AssassinSelected();
		}

		private bool IsCreatingAssassin
		{
			set
			{
			}
		}

		#region Init and initialization of handler

		void UpdatePlaceholderPosition(UIPlaceholder _placeholder) {
		}

		void Awake() {
			if (onSelectionChange == null)
				onSelectionChange = new List<EventDelegate>();
			// Searches this GameObject and its parents; without a UIScreen, no activation arrives
			// and SetupScreen is never reached from here.
			m_screen = GetComponentInParent<UIScreen>();
			if (m_screen != null) {
				m_screen.OnScreenActivate += OnScreenActivate;
				m_screen.OnScreenDeActivate += OnScreenDeactivate;
			}
			// The loading animation manager is parented to m_loadingAnimContainer when one is set,
			// otherwise to this transform.
			m_loadAninMgr = new LoadAnimationManager(m_loadingAnimContainer != null ? m_loadingAnimContainer.transform : transform);
		}

		void Start() {
		}

		void OnDisable()
		{
		}

		void OnDestroy()
		{
			if (m_screen != null) {
				m_screen.OnScreenActivate -= OnScreenActivate;
				m_screen.OnScreenDeActivate -= OnScreenDeactivate;
			}
			DisableEventHandlers();
		}

		void DisableScreen()
		{
		}

		#endregion

		#region Avatar handling

		/// <summary>The profile's assassins (and the free slot to create one in, where creation is allowed), the current one shown.</summary>
		void SetupAvatars(bool _transition)
		{
			List<AssassinHandle> handles = new List<AssassinHandle>();
			// Stays 0 when no current id is set or none matches, so the first handle is shown.
			// Example: with assassins A, B and C and current id B, the index is 1, because
			// handles.Count is read before B's handle is added.
			int index = 0;
			State.ProfileManager.ProfileManager profile = State.ProfileManager.ProfileManager.Instance;
			// Reads m_profile, so SetupScreen has to assign it before this runs.
			foreach (Assassin assassin in m_profile.assassins.assassins)
			{
				if (profile.CurrentAssassinId != null && profile.CurrentAssassinId.Value == assassin.id)
					index = handles.Count;
				handles.Add(new AssassinHandle { RawAssassin = assassin });
			}
			// The creation slot goes last, after every profile assassin.
			if (m_allowCreation)
				handles.Add(new AssassinHandle { PlaceHolder = true });
			m_assassinContainer.Init(handles, index);
			m_assassinContainer.NavigationButtonsEnabled = true;
			// Init sets the index through the container's property, which raises no
			// onSelectionChanged, so this direct call publishes the initial selection.
			OnSelectionChange(_transition);
		}

		void SetupScreen()
		{
			m_profile = State.ProfileManager.ProfileManager.Instance.UserProfile;
			SetupAvatars(false);
		}

		void EnableEventHandlers()
		{
			// Removing before adding keeps a single subscription however often the screen
			// activates.
			m_assassinContainer.onSelectionChanged -= OnSelectionChange;
			m_assassinContainer.onSelectionChanged += OnSelectionChange;
		}

		void DisableEventHandlers()
		{
			if (m_assassinContainer != null)
				m_assassinContainer.onSelectionChanged -= OnSelectionChange;
		}

		void EnableCameraHandlers()
		{
		}

		void DisableCameraHandlers()
		{
		}

		void ClearAvatars()
		{
		}

		#endregion

		#region Model creation and select

		private void CreateAssassin(AssassinHandle _handle, bool _transition, AssassinLoadedCallback _assassinLoadedCallback) {
		}

		#endregion

		void UpdateBackground(UIInteractiveAssassinContainer.EDrirection _direction) {
		}

		/// <summary>The assassin shown is the one selected (and the current one); the free slot selects none.</summary>
		void OnSelectionChange()
		{
			OnSelectionChange(true);
		}

		// note: a selection made on the screen is a transition, which AssassinSelected announces; the setup shows the current one without it
		void OnSelectionChange(bool _transition)
		{
			List<AssassinHandle> handles = m_assassinContainer.List;
			// Null when the container has no list or its index is past the end.
			AssassinHandle handle = handles != null && m_assassinContainer.Index < handles.Count ? handles[m_assassinContainer.Index] : null;
			Assassin assassin = handle != null && !handle.PlaceHolder ? handle.RawAssassin : null;
			// The profile's current id changes only for a real assassin. Selecting the creation
			// slot keeps the previous current id, while the state selection is set to
			// string.Empty.
			if (assassin != null)
				State.ProfileManager.ProfileManager.Instance.CurrentAssassinId = new Types.UIAssasinId(assassin.id);
			State.StateManager.Instance.AssassinSelection.AssassinId = assassin != null ? assassin.id : string.Empty;
			UpdateAssassin(_transition);
			EventDelegate.Execute(onSelectionChange);
		}

		void StoreAssassinRotation() {
		}

		void OnAvatarDrag(Vector2 _delta) {
			// Drags are ignored while no avatar is set or while an assassin is being created.
			if(m_currentAvatar != null && !m_isCreatingAssassin) {
				// With the mouse scheme, the avatar turns about world Y by -delta.x degrees while
				// the pointer is over this object. Other schemes pass -delta.x to the loading
				// animation manager's rotation offset while this object is the drag target.
				if(UICamera.currentScheme == UICamera.ControlScheme.Mouse){
					if(UICamera.mouseOverObject == gameObject){
						m_currentAvatar.transform.Rotate(0, -_delta.x, 0, Space.World);
					}
				} else {
					if(UICamera.dragObject == gameObject){
						m_loadAninMgr.SetupRotationOffset(-_delta.x, 0);
					}
				}
			}
		}

		void Update()
		{
		}

		void OnScreenActivate() {
			m_isScreenActive = true;
			SetupScreen();
			EnableEventHandlers();
		}

		void OnScreenDeactivate() {
			m_isScreenActive = false;
			DisableEventHandlers();
		}

		void OnScreenLooseFocus(UIScreen _old, UIScreen _new)
		{
		}

		#region Event Handler
		void OnCameraEnd(CameraMenuManager.EType _eCurrent, CameraMenuManager.EType _eOld) {
		}
		#endregion

		/// <summary>The assassins the selection shows, in its order (none for the free slot).</summary>
		public IEnumerable<Assassin> AllAssassins
		{
			// Skips creation-slot handles and keeps the container's order; each read builds a new
			// list, which is empty when the container has no list.
			get { return m_assassinContainer.List == null ? new List<Assassin>() : m_assassinContainer.List.FindAll(_handle => !_handle.PlaceHolder).ConvertAll(_handle => _handle.RawAssassin); }
		}
	}
}
