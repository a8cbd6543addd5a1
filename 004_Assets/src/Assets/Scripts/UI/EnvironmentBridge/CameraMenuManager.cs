/*
 * Moves the hub camera between locations named by EType and broadcasts each change through
 * instance and static events. The constructor stores the camera, lens flare and light and makes
 * this manager the one that the static PlayTween drives, so the last one constructed wins. A
 * change starts either through the Current setter, after which each Update call advances elapsed
 * time, reports progress from 0 to 1 and raises the ended events once, or through
 * SetCurrentInstant, which does all of this in one call. As a plain class, it gets no Unity Update
 * message; its owner has to call Update every frame.
 */
using Assets.Scripts.UI.Utils;
using UnityEngine;
using System.Collections.Generic;

namespace Assets.Scripts.UI.EnvironmentBridge
{
	public class CameraMenuManager
	{
		public delegate void ChangeStartedDelegate(EType _eCurrent, EType _eOld);
		public delegate void CameraTweeningDelegate(EType _eCurrent, EType _eOld, float _progress);
		public delegate void ChangeEndedDelegate(EType _eCurrent, EType _eOld);

		/// <summary>
		/// Values are explicit and not in declaration order (AssassinsStatistics is 16). MainMenu
		/// equals Missions (0), so the two are one dictionary key and cannot both be switch cases.
		/// </summary>
		public enum EType
		{
			None								= -1,

			Missions							= 0,
			MissionsEra							= 1,
			MissionsEraLevel					= 2,

			Assassins							= 3,
			AssassinsNaming						= 4,
			AssassinsInventory					= 5,
			AssassinsStartTweenRight			= 6,
			AssassinsStartTweenLeft				= 7,
			AssassinsQuickSkills				= 8,
			AssassinsSkillTree					= 9,
			AssassinsStatistics					= 16,

			Social								= 10,
			Shop								= 11,
			Codex								= 12,

			Eula								= 13,
			AccountCreation						= 14,
			WelcomeScreen                       = 15,
			AccountCreationCreateOrLogin		= 17,
			AccountCreationTypeName				= 18,
			AccountCreationConfirm				= 19,
			Friends								= 20,
			NewsFeed							= 21,

			/// <summary>The hub's main view: the globe of the missions.</summary>
			MainMenu							= Missions,
		}

		#region class private member variables

		/// <summary>
		/// Starts at None, so the first assignment of any other type through Current starts a
		/// change.
		/// </summary>
		private EType									m_current					= EType.None;

		private Dictionary<EType, CameraLocation>		m_cameraLocations			= new Dictionary<EType, CameraLocation>();
		private Dictionary<EType, LensFlareLocation>	m_lensFlareLocations		= new Dictionary<EType, LensFlareLocation>();

		private List<SmoothPositionTransition>			m_transitions				= new List<SmoothPositionTransition>();

		private Camera									m_camera					= null;
		private GameObject								m_lensFlare					= null;

		private EnvironmentGlobeHelper					m_earthParent				= null;

		private GameObject								m_light						= null;

		private PositionTransitioner					m_positionTransitioner		= null;
		private LookAtTransitioner						m_lookAtTransitioner		= null;

		private float									m_nextAssassinOffset		= 0;
		/// <summary>
		/// Ensures the ended events fire only once per change.
		/// </summary>
		private bool									m_hasChangeEndedCallbackBeenCalled = false;

		// note: the length and the delay of the next change of location, and how far the current one has gone (0 to 1)
		private float									m_transitionTime			= 0;
		private float									m_transitionDelay			= 0;
		/// <summary>
		/// Counts seconds since the change started, including the delay; Update turns this into
		/// progress.
		/// </summary>
		private float									m_transitionElapsed			= 0;

		#endregion

		#region events
		public event ChangeStartedDelegate OnChangeStarted;
		public event CameraTweeningDelegate OnCameraTweenUpdate;
		public event ChangeEndedDelegate OnChangeEnded;

		/// <summary>Raised when the camera of any manager starts, tweens and ends a change of location.</summary>
		public static event ChangeStartedDelegate OnTypeChangingStart;
		public static event CameraTweeningDelegate OnTypeChanging;
		public static event ChangeEndedDelegate OnTypeChangingEnd;
		#endregion

		#region private types

		private class LensFlareLocation
		{
			public LensFlareLocation(Vector3 _position)
			{
			}

			public Vector3 Position { set {} }
		}

		private class CameraLocation
		{
			private long m_positionSpeed;
			private long m_lookatSpeed;

			public CameraLocation(Vector3 _position, Vector3 _lookAt, long _positionSpeed, long _lookatSpeed)
			{
			}

			public Vector3 Position { set {} }
			public Vector3 LookAt { set {} }

			public long PositionSpeed
			{
				set
				{
				}
			}

			public long LookatSpeed
			{
				set
				{
				}
			}
		}

		#endregion

		private static CameraMenuManager s_instance;

		public CameraMenuManager(Camera _camera, GameObject _lensFlare, GameObject _earthParent, GameObject _atmosRing, GameObject _light)
		{
			m_camera = _camera;
			m_lensFlare = _lensFlare;
			m_light = _light;
			// The static PlayTween acts on the most recently constructed manager.
			s_instance = this;
		}

		/// <summary>
		/// Moves the hub camera of the last manager made to the location of the type: at once when the time is zero,
		/// else by its transition.
		/// </summary>
		public static void PlayTween(EType _type, float _time, float _delay, bool _reverse = false, iTween.EaseType _easeType = iTween.EaseType.easeInOutQuad)
		{
			// PlayTween does nothing until a manager has been constructed.
			if (s_instance == null)
				return;

			// Stored first, because the Current setter and Update read them; the instant path does
			// not use the delay.
			s_instance.m_transitionTime = _time;
			s_instance.m_transitionDelay = _delay;
			if (_time <= 0f)
				s_instance.SetCurrentInstant(_type);
			else
				s_instance.Current = _type;
		}
		
		private void AddCameraLocations()
		{
		}

		private void AddLensFlareLocations()
		{
		}

		private void SetCameraLocation(EType _eType)
		{
		}

		private void SetLensFlareLocation(EType _eType)
		{
		}

		#region properties
		public Camera Camera { set {} }
		public bool IsTweening { get; private set; }
		public EType Old { get; private set; }

		public EType Current {
			set
			{
				// Assigning the current type while idle is ignored; during a tween it restarts the
				// change, and Old then equals the new type.
				if (value == m_current && !IsTweening)
					return;

				Old = m_current;
				m_current = value;
				IsTweening = true;
				m_transitionElapsed = 0;
				m_hasChangeEndedCallbackBeenCalled = false;
				SetCameraLocation(m_current);
				SetLensFlareLocation(m_current);
				OnChangeStartedCallback(m_current, Old);
				// With no transition time, Update runs at once: progress is 1, so the change ends
				// inside this setter.
				if (m_transitionTime <= 0f)
					Update();
			}
		}
		#endregion

		#region public functions

		/// <summary>
		/// Raises started, a progress of 1 and ended in one call, even when the type is unchanged,
		/// and leaves IsTweening false so that later Update calls do nothing.
		/// </summary>
		public void SetCurrentInstant(EType _eType)
		{
			Old = m_current;
			m_current = _eType;
			IsTweening = false;
			m_hasChangeEndedCallbackBeenCalled = false;
			SetCameraLocation(m_current);
			SetLensFlareLocation(m_current);
			OnChangeStartedCallback(m_current, Old);
			OnCameraTweenUpdateCallback(m_current, Old, 1f);
			m_hasChangeEndedCallbackBeenCalled = true;
			OnChangeEndedCallback(m_current, Old);
		}

		#endregion

		#region callbacks
		private void OnChangeStartedCallback(EType _eCurrent, EType _eOld) {
			// Instance subscribers hear each change before static ones; the other two callbacks
			// keep the same order.
			if (OnChangeStarted != null)
				OnChangeStarted(_eCurrent, _eOld);
			if (OnTypeChangingStart != null)
				OnTypeChangingStart(_eCurrent, _eOld);
		}

		private void OnChangeEndedCallback(EType _eCurrent, EType _eOld)
		{
			if (OnChangeEnded != null)
				OnChangeEnded(_eCurrent, _eOld);
			if (OnTypeChangingEnd != null)
				OnTypeChangingEnd(_eCurrent, _eOld);
		}

		private void OnCameraTweenUpdateCallback(EType _eCurrent, EType _eOld, float _progress)
		{
			if (OnCameraTweenUpdate != null)
				OnCameraTweenUpdate(_eCurrent, _eOld, _progress);
			if (OnTypeChanging != null)
				OnTypeChanging(_eCurrent, _eOld, _progress);
		}
		#endregion

		/// <summary>Moves the current change of location on by the frame's time: tween updates, then its end.</summary>
		public void Update()
		{
			if (!IsTweening)
				return;

			m_transitionElapsed += Time.deltaTime;
			// Example: a time of 1 and a delay of 0.5 give progress 0 at 0.3 s elapsed, 0.5 at 1.0
			// s, and 1 (clamped) at 1.6 s. Progress events are raised on every call, including
			// during the delay.
			float progress = m_transitionTime <= 0f ? 1f : Mathf.Clamp01((m_transitionElapsed - m_transitionDelay) / m_transitionTime);
			OnCameraTweenUpdateCallback(m_current, Old, progress);
			if (progress < 1f)
				return;

			// By the time the ended events fire, the progress-1 event has already been raised.
			IsTweening = false;
			if (!m_hasChangeEndedCallbackBeenCalled)
			{
				m_hasChangeEndedCallbackBeenCalled = true;
				OnChangeEndedCallback(m_current, Old);
			}
		}
	}
}
