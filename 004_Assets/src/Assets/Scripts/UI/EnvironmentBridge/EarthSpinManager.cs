/*
 * Turns a globe toward the selected location and switches which location pins are visible. Init
 * gives the UI camera the game camera's parent and local pose, keeps the globe and look-at
 * transforms, and builds three smooth transitions, which Update ticks every frame. SetPin either
 * swaps the pins at once or goes through NextPin and MoveToNextPin to run the transitions. The
 * outer two transitions report progress to OnTransitionProgress, which shows the target pin again
 * at 1. The middle transition forwards its progress to OnEarthRotate. Awake must run before Init,
 * because Init hands the current m_transitionFinished value to the transitions.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Audio;
using Assets.Scripts.Misc;
using Assets.Scripts.UI.Utils;
using UnityEngine;

namespace Assets.Scripts.UI.EnvironmentBridge
{
    public partial class EarthSpinManager : MonoBehaviour
    {
        /// <summary>
        /// Created by LoadAndEnableAudio and null until then, which is why OnDestroy checks it
        /// before releasing.
        /// </summary>
        private IAudioHandle m_earthSpinAudio;

        /// <summary>
        /// All the pins we need.. Note: these are the pins that belong to the ui, the pins belonging to the earth live at the EarthPinLocations Collection
        /// </summary>
        private Dictionary<EPin, GameObject> m_uiPins;
        /// <summary>
        /// the pins belonging to the earth. Create at runtime. These will get activated based on the EPin state
        /// </summary>
        private Dictionary<EPin, EarthPinLocation> m_earthPins;

        /// <summary>
        /// The order is fixed. Index 0 and 2 report to m_transitionFinished and index 1 is
        /// m_rotateTransition. The Move methods address them by index.
        /// </summary>
        private List<SmoothPositionTransition> m_transitions;
        private SmoothPositionTransition m_rotateTransition;

        /// <summary>
        /// The NextPin and Current setters both shift this value into m_old before storing the new
        /// pin, so m_old holds the pin set just before the last assignment.
        /// </summary>
        private EPin m_current;
        private EPin m_old;

        private Transform m_earth;
        private Transform m_earthLookAt;
        private Camera m_gameCamera;
        private Camera m_uiCamera;

        private EraSelectionNavigation m_eraSelectionNavigation;

        /// <summary>
        /// The pin SetEarthPin was last asked to show; OnTransitionProgress shows it again when an
        /// outer transition finishes.
        /// </summary>
        private EPin m_targetPin;

        public event EarthRotateDelegate OnEarthRotate;

        /// <summary>
        /// Receives the current pin, the previous pin and the rotation's progress reported by
        /// m_rotateTransition.
        /// </summary>
        public delegate void EarthRotateDelegate(EPin _eCurrent, EPin _eOld, float _progress);

        public void Init(Transform _earth, Transform _earthLookAt, Camera _gameCamera, Camera _uiCamera)
        {
            // The UI camera takes the game camera's parent and local pose so both view the globe
            // from the same point; when both arguments are the same camera nothing changes.
            _uiCamera.transform.parent = _gameCamera.transform.parent;
            _uiCamera.transform.localPosition = _gameCamera.transform.localPosition;
            _uiCamera.transform.localRotation = _gameCamera.transform.localRotation;

            m_earth = _earth;
            m_earthLookAt = _earthLookAt;
            m_gameCamera = _gameCamera;
            m_uiCamera = _uiCamera;

            // Drives m_earthLookAt and relays each progress value to OnEarthRotate with the pins
            // as they are at that moment; nothing is raised when no handler is attached.
            m_rotateTransition = new SmoothPositionTransition(m_earthLookAt, 20.0f, (_progress) =>
            {
                if (OnEarthRotate != null)
                    OnEarthRotate(m_current, m_old, _progress);
            });

            // The two outer transitions receive m_transitionFinished as it is at this point, so
            // Awake must already have set it or they receive null.
            m_transitions = new List<SmoothPositionTransition>
            {
                new SmoothPositionTransition(5.20f, m_transitionFinished),
                m_rotateTransition,
                new SmoothPositionTransition(5.20f, m_transitionFinished)
            };

            // The era navigation is optional here and gets the look-at transform only when
            // present.
            if (m_eraSelectionNavigation != null)
            {
                m_eraSelectionNavigation.Init(_earthLookAt);
            }
        }

        public void LoadAndEnableAudio()
        {
            m_earthSpinAudio = GlobalAudioHelper.CreateGlobalAudioHandle(GameSoundManager.Instance.EarthSpinAudio, (uint)AudioMetaData.IDs.EarthSpinAudioID);
            // A 3D spatial blend of 0 plays the spin sound fully 2D, whatever the listener's
            // position.
            m_earthSpinAudio.Set3DSpatialBlend(0f);
            m_earthSpinAudio.ManualPlay();
        }

        public void RegisterPin(EraSelectionTab _data)
        {
            m_eraSelectionNavigation.RegisterTab(_data);
        }

        private void OnDestroy()
        {
            if (m_earthSpinAudio != null)
                m_earthSpinAudio.ReleaseAudioHandle();
        }

        #region PIN
        /// <summary>
        /// Locations a pin can stand for; they key both the UI pin and the earth pin dictionaries.
        /// </summary>
        public enum EPin
        {
            Italy,
            America,
            Caribbean,
            Montreal
        }

        /// <summary>
        /// Pairs a location with its era tab. Its setters park each pin object at its parent's
        /// origin and hide it, so nothing shows until the pin is chosen.
        /// </summary>
        public class EarthPinLocation
        {
            public EraSelectionTab CorrespondingTab;
            GameObject m_environmentPin;
            GameObject m_pin;

            public EarthPinLocation(Vector3 _lookAt, GameObject _environmentPin, GameObject _pin, EraSelectionTab _tab)
            {
                // The tab may be null. It is assigned before LookAt because the LookAt setter
                // writes into it.
                CorrespondingTab = _tab ?? null;
                LookAt = _lookAt;
                EnvironmentPin = _environmentPin;
                Pin = _pin;
            }

            public Vector3 LookAt // Earths transform rotation we need to rotate to, when that ui pin is being used
            {
                set
                {
                    // Without a tab the look-at vector has nowhere to go and is dropped.
                    if (CorrespondingTab == null)
                        return;

                    CorrespondingTab.LookAtVector = value;
                }
            }

            public GameObject EnvironmentPin // gameObject that will be activated, when this EPin is being activated
            {
                set
                {
                    m_environmentPin = value;
                    // A zero local position snaps the object onto its parent's origin before it is
                    // hidden.
                    m_environmentPin.transform.localPosition = Vector3.zero;
                    m_environmentPin.SetActive(false);
                }
            }

            public GameObject Pin
            {
                set
                {
                    m_pin = value;
                    m_pin.transform.localPosition = Vector3.zero;
                    m_pin.SetActive(false);
                }
            }
        }
        #endregion

        public EPin NextPin
        {
            set
            {
                // Unlike Current, this setter also swaps the visible UI pins through SetEarthPin.
                m_old = m_current;
                m_current = value;

                SetEarthPin(m_current, m_old);
            }
        }

        public EPin Current
        {
            set
            {
                m_old = m_current;
                m_current = value;
            }
        }

        public void MoveToNextPin()
        {
            // Transition 0 goes from the look-at point to the globe. Transition 1 turns the
            // look-at toward the current tab's LookAtVector. Transition 2 goes from the globe to
            // the current UI pin, with an extra argument of 3.5. Both pin dictionaries must hold
            // an entry for m_current and its tab must be set, or the lookups throw.
            m_transitions[0].Transition(m_earthLookAt.position, m_earth.position);
            m_transitions[1].Transition(m_earthLookAt.position, m_earthPins[m_current].CorrespondingTab.LookAtVector);
            m_transitions[2].Transition(m_earth.position, m_uiPins[m_current].transform.position, 3.5f);

            if (m_uiCamera == null)
                return;

            // The UI camera takes the pin's x and y but keeps its own z, so it slides across the
            // view plane without changing its distance.
            var p = m_uiPins[m_current].transform.position;
            m_uiCamera.transform.position = new Vector3(p.x, p.y, m_uiCamera.transform.position.z);
        }

        public void MoveToCurrentPin()
        {
            // Same as MoveToNextPin without the middle transition, so the globe is not turned;
            // MoveToPreviousPin runs exactly these steps too.
            m_transitions[0].Transition(m_earthLookAt.position, m_earth.position);
            m_transitions[2].Transition(m_earth.position, m_uiPins[m_current].transform.position, 3.5f);

            if (m_uiCamera == null)
                return;

            var p = m_uiPins[m_current].transform.position;
            m_uiCamera.transform.position = new Vector3(p.x, p.y, m_uiCamera.transform.position.z);
        }

        public void MoveToPreviousPin()
        {
            m_transitions[0].Transition(m_earthLookAt.position, m_earth.position);
            m_transitions[2].Transition(m_earth.position, m_uiPins[m_current].transform.position, 3.5f);

            if (m_uiCamera == null)
                return;

            var p = m_uiPins[m_current].transform.position;
            m_uiCamera.transform.position = new Vector3(p.x, p.y, m_uiCamera.transform.position.z);
        }

        public void Update()
        {
            // Every transition is ticked each frame whether or not it is moving; m_transitions
            // exists only after Init.
            foreach (var transition in m_transitions)
            {
                transition.Update();
            }
        }

        /// <summary>Called with the progress of the camera's moves to and from the pin; once done the pin shows.</summary>
        private Action<float> m_transitionFinished;

        /// <summary>The pin the globe shows now.</summary>
        public EPin CurrentPin
        {
            get { return m_current; }
        }

        private void Awake()
        {
            // Set here so the delegate exists before Init hands it to the transitions.
            m_transitionFinished = OnTransitionProgress;
        }

        /// <summary>Makes the pin the current one: at once, or by turning the globe to it.</summary>
        public void SetPin(EPin _pin, bool _instant)
        {
            if (_instant)
            {
                // The instant path swaps the pins directly and starts no transition.
                Current = _pin;
                SetEarthPin(m_current, m_old);
                return;
            }

            NextPin = _pin;
            // NextPin has already swapped the pins. The move starts only once Init has built the
            // transitions and the new pin has a UI object.
            if (m_transitions != null && m_uiPins != null && m_uiPins.ContainsKey(m_current))
                MoveToNextPin();
        }

        /// <summary>Shows the pins of the current location and hides those of the old one.</summary>
        private void SetEarthPin(EPin _current, EPin _old)
        {
            // Kept even when no UI pins exist, so a later finished transition can still show it.
            m_targetPin = _current;
            if (m_uiPins == null)
                return;

            GameObject pin;
            // The old pin is hidden only when it differs from the new one, so re-selecting the
            // same pin leaves it visible; missing or null entries are skipped.
            if (_old != _current && m_uiPins.TryGetValue(_old, out pin) && pin != null)
                pin.SetActive(false);
            if (m_uiPins.TryGetValue(_current, out pin) && pin != null)
                pin.SetActive(true);
        }

        private void OnTransitionProgress(float _progress)
        {
            // Only a finished move reshows the target: progress 0.5 does nothing, while 1 shows
            // it.
            if (_progress >= 1f)
                SetEarthPin(m_targetPin, m_old);
        }
    }
}
