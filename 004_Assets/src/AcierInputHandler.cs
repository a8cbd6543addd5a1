/*
 * Reads the device's touches each frame and passes them on as touch and tap events, then lets the
 * registered input interpreters update. Update first copies Input.touches into two reused finger
 * slots indexed by fingerId. ProcessTouchEvents then sends each changed slot through the
 * Dispatcher as a touch event, and a tap when the finger is lifted, before every enabled
 * interpreter's OnUpdate runs in priority order. OnMissionLoaded creates, registers and enables
 * the interpreters, OnMissionUnload disables them, and OnMissionUnloaded empties the list;
 * OnDestroy runs those last two in that order. Stick readings come from an AcierInput and are
 * clamped to length 1.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.UI;
using SolraDor.Messenger;
using UnityEngine;
using SolraDor.Acier;
using SolraDor.Common;
using Debug = UnityEngine.Debug;

public class AcierInputHandler : InputHandler
{
    public const int MovementTouchIndex = 0;
    public const int LookTouchIndex = 1;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy only while it still points at this handler, so
    /// destroying an older handler does not clear a newer one.
    /// </summary>
    static AcierInputHandler ms_instance;

    /// <summary>
    /// Null until Awake or the first RegisterInterpreter call. It is kept sorted with the highest
    /// InputPriority first, and Update calls OnUpdate in that order.
    /// </summary>
    List<IInterpreter> m_interpreters = null;
    /// <summary>
    /// Cleared when that interpreter is unregistered and when the mission is unloaded.
    /// </summary>
    IInterpreter m_activeInterpreter = null;

    #region General technical variables

    /// <summary>
    /// Writes the same m_camera field that is declared further down.
    /// </summary>
    public Camera UiCamera { set { m_camera = value; } private get { return m_camera; } }

    public bool ShowParcourFeedback = false;
    public GameObject ParcourFeedback;
    public bool ShowPlayerSpeed = false;

    public bool EnableSecondTouchArea = false;
    public bool DisableSecondTouchAreaInCombat = false;
    public float SecondTouchMinX = 0;
    public float SecondTouchMaxX = 1;
    public float SecondTouchMinY = 0;
    public float SecondTouchMaxY = 1;

    public bool EnableTouchFeedback = false;

    public bool EnableSelect = false;
    /// <summary>
    /// Longest press, in seconds, that still counts as a tap; zero or below removes the time limit.
    /// With 0.3, a finger lifted 0.25 s after it went down taps, and one lifted after 0.4 s does
    /// not.
    /// </summary>
    public float TapMaxDuration = 0;

    public bool EnableStick = false;
    public AnimationCurve StickMappingCurve = null;
    public float StickDamping = 0;
    public float StickMinDistance = 0;
    public float StickMaxDistance = 0;
    public bool DragStick = false;

    public bool EnableDoubleTap = false;
    public float DoubleTapMaxDelay = 0;
    public float DoubleTapMaxDistance = 0;
    float m_lastTapTime = 0;
    #endregion

    /// <summary>
    /// These are set only in OnMissionLoaded, and each load replaces them with new instances.
    /// OnMissionUnloaded empties the list but leaves these references as they are.
    /// </summary>
    public MoveInterpreter MoveInterpreter { private set { m_moveInterpreter = value; } get { return m_moveInterpreter; } }
    public RooftopGardenInterpreter RooftopGardenInterpreter { private set { m_rooftopGardenInterpreter = value; } get { return m_rooftopGardenInterpreter; } }
    public HaystackInterpreter HaystackInterpreter { private set { m_haystackInterpreter = value; } get { return m_haystackInterpreter; } }
    public BenchInterpreter BenchInterpreter { private set { m_benchInterpreter = value; } get { return m_benchInterpreter; } }
    public NpcInteractionInterpreter NpcInteractionInterpreter { private set { m_npcInteractionInterpreter = value; } get { return m_npcInteractionInterpreter; } }
    public InteractWithObjectInterpreter InteractWithObjectInterpreter { private set { m_InteractWithObjectInteractor = value; } get { return m_InteractWithObjectInteractor; } }
    public CombatInterpreter CombatInterpreter { private set { m_combatInterpreter = value; } get { return m_combatInterpreter; } }
    public ParcourInterpreter ParcourInterpreter { private set { m_ParcourInterpreter = value; } get { return m_ParcourInterpreter; } }

    public IInterpreter ActiveInterpreter { private set { m_activeInterpreter = value; } get { return m_activeInterpreter; } }

    bool m_triggerOutroMove = false;

    /// <summary> The input devices the handler reads. </summary>
    readonly AcierInput m_input;

    /// <summary>
    /// Chains to the other constructor with a new AcierInput.
    /// </summary>
    public AcierInputHandler()
        : this(new AcierInput())
    {
    }

    /// <summary>
    /// A null _input is allowed: both stick getters then return Vector3.zero.
    /// </summary>
    public AcierInputHandler(AcierInput _input)
    {
        m_input = _input;
    }

    /// <summary>
    /// Where the player pushes the move stick (x right, y up), at most 1 long.
    /// </summary>
    public Vector3 GetPlayerInputMove()
    {
        // ClampMagnitude shortens only vectors longer than 1: (3,4,0), of length 5, becomes
        // (0.6,0.8,0), while (0.3,0.4,0) is returned unchanged.
        return m_input != null ? Vector3.ClampMagnitude(m_input.Move, 1f) : Vector3.zero;
    }

    /// <summary>
    /// Where the player pushes the look stick (x right, y up), at most 1 long.
    /// </summary>
    public Vector3 GetPlayerInputForward()
    {
        return m_input != null ? Vector3.ClampMagnitude(m_input.Forward, 1f) : Vector3.zero;
    }

    /// <summary>
    /// One slot per fingerId 0 and 1. The objects are reused from frame to frame, so startTime and
    /// state carry over between phases of the same finger.
    /// </summary>
    readonly TouchInternal[] m_touches = new TouchInternal[2]
        { new TouchInternal(), new TouchInternal()};

    /// <summary>
    /// Each call creates new interpreters, then enables everything in the list, including
    /// interpreters that were registered from elsewhere before the load.
    /// </summary>
    public void OnMissionLoaded()
    {
        MoveInterpreter = new MoveInterpreter();
        RooftopGardenInterpreter = new RooftopGardenInterpreter();
        HaystackInterpreter = new HaystackInterpreter();
        BenchInterpreter = new BenchInterpreter();
        NpcInteractionInterpreter = new NpcInteractionInterpreter();
        InteractWithObjectInterpreter = new InteractWithObjectInterpreter();
        CombatInterpreter = new CombatInterpreter();
        ParcourInterpreter = new ParcourInterpreter();

        // The order of these calls does not decide the update order, because each Add sorts the
        // list again by priority.
        RegisterInterpreter(MoveInterpreter);
        RegisterInterpreter(RooftopGardenInterpreter);
        RegisterInterpreter(HaystackInterpreter);
        RegisterInterpreter(BenchInterpreter);
        RegisterInterpreter(NpcInteractionInterpreter);
        RegisterInterpreter(InteractWithObjectInterpreter);
        RegisterInterpreter(CombatInterpreter);
        RegisterInterpreter(ParcourInterpreter);

        // the mission is there: the interpreters take the player's input
        for (int i = 0; i < m_interpreters.Count; ++i)
        {
            m_interpreters[i].InputEnabled = true;
        }
    }

    /// <summary>
    /// Only switches input off. The interpreters stay registered until OnMissionUnloaded removes
    /// them.
    /// </summary>
    public void OnMissionUnload()
    {
        DisableInput();
    }

    public void OnMissionUnloaded()
    {
        // The list can still be null here if Awake never ran and nothing was registered.
        if (m_interpreters != null)
        {
            m_interpreters.Clear();
        }
        m_activeInterpreter = null;
    }

    public void RegisterInterpreter(IInterpreter _interpreter)
    {
        if (m_interpreters == null)
        {
            m_interpreters = new List<IInterpreter>();
        }

        // Null and already-listed interpreters are ignored, so registering one twice does not make
        // its OnUpdate run twice per frame.
        if (_interpreter == null || m_interpreters.Contains(_interpreter))
        {
            return;
        }

        m_interpreters.Add(_interpreter);

        // the interpreter with the highest priority gets the input first
        m_interpreters.Sort((_a, _b) => _b.InputPriority.CompareTo(_a.InputPriority));
    }

    /// <summary>
    /// When set, the next ProcessTouchEvents resets both slots and sends nothing for that frame,
    /// then clears the flag itself.
    /// </summary>
    public bool CancelTouchAtNextProcessTouchEvent { set { m_cancelTouchAtNextProcessTouchEvent = value; } private get { return m_cancelTouchAtNextProcessTouchEvent; } }


    public void UnregisterInterpreter(IInterpreter _interpreter)
    {
        if (m_interpreters != null)
        {
            // Removing an interpreter that is not in the list leaves the list unchanged.
            m_interpreters.Remove(_interpreter);
        }

        if (m_activeInterpreter == _interpreter)
        {
            m_activeInterpreter = null;
        }
    }

    private void Awake()
    {
        ms_instance = this;

        if (m_interpreters == null)
        {
            m_interpreters = new List<IInterpreter>();
        }
    }

    private void Start()
    {
    }

    /// <summary>
    /// The mission goes with the handler: its interpreters stop listening.
    /// </summary>
    private void OnDestroy()
    {
        // Disabling has to come before clearing, because DisableInput can only reach the
        // interpreters while they are still in the list.
        OnMissionUnload();
        OnMissionUnloaded();
        if (ms_instance == this)
        {
            ms_instance = null;
        }
    }

    public void DisableInput( )
    {
        if (m_interpreters == null)
        {
            return;
        }

        for (int i = 0; i < m_interpreters.Count; ++i)
        {
            m_interpreters[i].InputEnabled = false;
        }
    }

    private void Update()
    {
        // With no list, neither touches nor interpreters are processed this frame.
        if (m_interpreters == null)
        {
            return;
        }

        // Touch and tap events are sent before the interpreters' OnUpdate runs in the same frame.
        UpdateTouches();

        for (int i = 0; i < m_interpreters.Count; ++i)
        {
            // InputEnabled is checked again every frame, so a disabled interpreter simply skips
            // its update.
            if (m_interpreters[i].InputEnabled)
            {
                m_interpreters[i].OnUpdate();
            }
        }
    }

    /// <summary>
    /// Reads the fingers on the screen and turns them into touch and tap events.
    /// </summary>
    void UpdateTouches()
    {
        UpdateMobileTouches();
        ProcessTouchEvents();
    }

    /// <summary>
    /// Copies the device's touches of this frame into the handler's two tracked fingers.
    /// </summary>
    private void UpdateMobileTouches()
    {
        Touch[] touches = Input.touches;
        // Counts every touch on the screen, including those the slot check below drops.
        FingerCount = touches.Length;
        for (int i = 0; i < touches.Length; ++i)
        {
            Touch touch = touches[i];
            // Only fingerIds 0 and 1 have a slot; a third finger is ignored.
            if (touch.fingerId < 0 || touch.fingerId >= m_touches.Length)
            {
                continue;
            }
            // The slot is chosen by fingerId, not by the touch's place in the array, so a finger
            // keeps its slot while other fingers come and go.
            TouchInternal internalTouch = m_touches[touch.fingerId];
            internalTouch.fingerId = touch.fingerId;
            internalTouch.phase = touch.phase;
            internalTouch.position = touch.position;
            // A slot that got no touch this frame stays unchanged and is skipped by
            // ProcessTouchEvents.
            internalTouch.changed = true;
            // A new finger resets the slot: Touch makes it a tap candidate, and startTime is what
            // the tap duration is measured from.
            if (touch.phase == TouchPhase.Began)
            {
                internalTouch.startTime = Time.time;
                internalTouch.startPosition = touch.position;
                internalTouch.state = TouchInternal.ETouchState.Touch;
                internalTouch.isOnUi = false;
            }
        }
    }

    Camera m_camera = null;

    private void UpdateSimulatedTouches()
    {
    }

    /// <summary>
    /// Phase and position are left as they are. A finger already in the None state can still send
    /// touch events later, but it can never become a tap.
    /// </summary>
    void CancelAllTouches()
    {
        for (int i = 0; i < m_touches.Length; ++i)
        {
            m_touches[i].state = TouchInternal.ETouchState.None;
            m_touches[i].changed = false;
        }
    }

    void ReleaseStandaloneTouch(int _button)
    {
      
    }

    void RestStandaloneTouch( int _button  )
    {
    }

    void UpdateStandaloneTouch(int _button)
    {
       
    }

    bool m_cancelTouchAtNextProcessTouchEvent = false;
    int m_fingerCount;
    int FingerCount
    {
        set {
            m_fingerCount = value;
        }
    }

    /// <summary>
    /// Mutable record of one tracked finger. Phase and state are written through the lowercase
    /// setters and read through the capitalised getters.
    /// </summary>
    public class TouchInternal
    {
        public enum ETouchState
        {
            None,
            Touch,
            Drag,
            Select
        }

        public int fingerId;
        /// <summary>
        /// Time.time when the finger went down, read when it is lifted to check TapMaxDuration.
        /// </summary>
        public float startTime;
        public bool isOnUi;

        /// <summary> Where the finger is, and where it went down (screen pixels). </summary>
        public Vector2 position;
        public Vector2 startPosition;

        /// <summary> Whether the finger changed this frame and waits to be processed. </summary>
        public bool changed;

        private TouchPhase m_phase;
        private ETouchState m_state;

        public TouchPhase phase
        {
            set
            {
                m_phase = value;
            }
        }

        public ETouchState state
        {
            set
            {
                m_state = value;
            }
        }

        public TouchPhase Phase
        {
            get { return m_phase; }
        }

        public ETouchState State
        {
            get { return m_state; }
        }
    }

    private SolraDor.Acier.MoveInterpreter m_moveInterpreter;
    private SolraDor.Acier.RooftopGardenInterpreter m_rooftopGardenInterpreter;
    private SolraDor.Acier.HaystackInterpreter m_haystackInterpreter;
    private SolraDor.Acier.BenchInterpreter m_benchInterpreter;
    private SolraDor.Acier.NpcInteractionInterpreter m_npcInteractionInterpreter;
    private SolraDor.Acier.InteractWithObjectInterpreter m_InteractWithObjectInteractor;
    private CombatInterpreter m_combatInterpreter;
    private ParcourInterpreter m_ParcourInterpreter;

    /// <summary>
    /// Hands each finger that changed this frame to the game (or the UI it is on).
    /// </summary>
    void ProcessTouchEvents()
    {
        // Cancelling drops this frame's changes, Ended phases included, without sending any event
        // for them.
        if (CancelTouchAtNextProcessTouchEvent)
        {
            CancelTouchAtNextProcessTouchEvent = false;
            CancelAllTouches();
            return;
        }

        for (int i = 0; i < m_touches.Length; ++i)
        {
            TouchInternal touch = m_touches[i];
            if (!touch.changed)
            {
                continue;
            }
            // Cleared before handling, so each device update is sent once even though the slot
            // object is reused.
            touch.changed = false;
            if (touch.isOnUi)
            {
                // The slot index doubles as the finger id, because slots are filled by fingerId.
                HandleTouchUi(touch, (EFingerId)i);
            }
            else
            {
                HandleTouchGame(touch, (EFingerId)i);
            }
        }
    }

    /// <summary>
    /// A finger on the game world: the touch starts and ends; a short one that did not drag is a tap.
    /// </summary>
    void HandleTouchGame(TouchInternal touch, EFingerId fingerId)
    {
        switch (touch.Phase)
        {
            case TouchPhase.Began:
                DispatchTouch(new TouchEvent(InputEvent.InputPhase.Started, touch.position, fingerId));
                break;
            case TouchPhase.Moved:
            case TouchPhase.Stationary:
                // A single Moved frame turns the touch into a drag, and that rules out the tap for
                // good. Stationary frames leave the state alone, so a finger held still stays a
                // tap candidate.
                if (touch.Phase == TouchPhase.Moved)
                {
                    touch.state = TouchInternal.ETouchState.Drag;
                }
                DispatchTouch(new TouchEvent(InputEvent.InputPhase.Updated, touch.position, fingerId));
                break;
            case TouchPhase.Ended:
                DispatchTouch(new TouchEvent(InputEvent.InputPhase.Ended, touch.position, fingerId));
                // Example: with TapMaxDuration 0.3 and startTime 10.0, lifting at 10.25 gives
                // 0.25, which is within the limit, so a tap is sent. Had the finger moved, its
                // state would be Drag and no tap would follow.
                if (touch.State == TouchInternal.ETouchState.Touch
                    && (TapMaxDuration <= 0f || Time.time - touch.startTime <= TapMaxDuration))
                {
                    // Screen position divided by screen size: (540, 960) on a 1080×1920 screen
                    // gives (0.5, 0.5).
                    Vector2 normalized = new Vector2(touch.position.x / Screen.width, touch.position.y / Screen.height);
                    DispatchTap(new TapEvent(normalized, touch.position, touch.position, fingerId));
                    m_lastTapTime = Time.time;
                }
                // Back to None, so a later Ended for the same slot cannot tap again until a new
                // Began.
                touch.state = TouchInternal.ETouchState.None;
                break;
            case TouchPhase.Canceled:
                // A cancelled finger still closes its touch with an Ended event but never produces
                // a tap.
                DispatchTouch(new TouchEvent(InputEvent.InputPhase.Ended, touch.position, fingerId));
                touch.state = TouchInternal.ETouchState.None;
                break;
        }
    }

    void HandleTouchUi(TouchInternal touch, EFingerId fingerId)
    {
    }

    void UpdateStickInput(TouchInternal _touch)
    {
    }

    private void DispatchSelect(SelectEvent _event)
    {
     
    }

    private void DispatchDrag(DragEvent _event)
    {
        Dispatcher.Instance().Dispatch<DragEvent>(_event);
    }

    /// <summary>
    /// Touch, tap and drag events each go through the Dispatcher singleton with their own event
    /// type as the type argument.
    /// </summary>
    private void DispatchTouch(TouchEvent _event)
    {
        Dispatcher.Instance().Dispatch<TouchEvent>(_event);
    }

    private void DispatchTap(TapEvent _event)
    {
        Dispatcher.Instance().Dispatch<TapEvent>(_event);
    }

    void OnPlayerStateChange(PlayerStateChangeEvent _event)
    {
    }

    void OnGUI()
    {
    }


    public void StartOutro()
    {
    }

    void TriggerOutroMove()
    {
    }
}
