/*
 * Drives a mission camera that switches between state objects and keeps walls from hiding the
 * view. Initialize builds one template state and one resource-loaded prototype per ECameraState
 * value, matched by the enum's numeric position, and then subscribes to player state changes.
 * StartState makes a template current, ends the previous one and notifies CameraStateStarted
 * listeners; OnPlayerStateChange maps two player states onto camera states. Each UpdateFrame, when
 * active and with a ray and raycast length set, CalculateRaycast fades see-through walls, pulls
 * the camera in front of blocking walls and enables or disables dynamic objects by frustum test.
 * Initialize has to run before StartState, and Reset empties what it built.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Mission.Camera;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// default camera controller
/// </summary>
public class AcierCameraController : CameraController
{
    #region DATA
    /// <summary>
    /// Raised at the end of StartState with arguments naming the template just entered; handlers
    /// run synchronously on the caller's thread.
    /// </summary>
    public event EventHandler<CameraStateEventArgs> CameraStateStarted;
    /// <summary>
    /// Only this class can assign it, and OnDestroy sets it back to null.
    /// </summary>
    public static CameraEvents Events { private set; get; }
    /// <summary>
    /// Payload for CameraStateStarted; because the getter is private, handlers outside this class
    /// can set CameraState but cannot read it.
    /// </summary>
    public class CameraStateEventArgs : EventArgs
    {
        public ICameraState CameraState { set; private get; }
    }
    /// <summary>
    /// Each value's numeric position is the index into m_states used by InitializeTemplates, so
    /// this order must match the type list in Initialize one to one; inserting a value without a
    /// type at the same position shifts every later state onto the wrong template.
    /// </summary>
    public enum ECameraState
    {
        /// <summary>
        /// The explicit zero anchors the casts (ECameraState)i, so i = 2 gives Roaming, which pairs
        /// with CameraStateRoaming, the third entry in m_states.
        /// </summary>
        None = 0,
        Any,
        Roaming,
        Combat,
        Kill,
        Haystack,
        RooftopGarden,
        Bench,
        Climb,
        JumpDown,
        Roof,
        Codex,
        Chest,
        CinematicAssassination,
        StealthAssassination,
        BenchAssassination,
        HaystackAssassination,
        RooftopGardenAssassination,
        AirAssassination,
        LeapAssassination,
        NPC,
        Introduction,
        Outro,
    }
    #endregion DATA

    #region VARS

    /// <summary>
    /// A compile-time constant, so changing it takes a rebuild.
    /// </summary>
    public const bool EnableVerboseLog = false; // Enable to get debug logs
    /// <summary>
    /// Set by Initialize only after the controller resource loads and its templates exist;
    /// OnDestroy clears it only while it still refers to that controller.
    /// </summary>
    public static AcierCameraController Instance = null;

    public static bool Prototyping = false;
    /// <summary>
    /// When false, CalculateRaycast pulls the camera in front of blocking walls; when true it only
    /// records the camera position.
    /// </summary>
    public static bool CanGoBehindObjects = false;
    public static bool CullCharacter = false;

    /// <summary>
    /// Built in Initialize from the TERRAIN, WALL, ENTITY, DEFAULT and NPC_VIRTUEL layers; used by
    /// the occlusion raycast.
    /// </summary>
    private int m_layerMask;
    /// <summary>
    /// The WALL and DEFAULT subset, used by the first raycast that looks for see-through walls.
    /// </summary>
    private int m_layerSeeThroughMask;

    private CameraStateEventArgs m_cameraStateEventArgs;

    [SerializeField]
    private CameraTransition m_defaultTransition;

    [SerializeField]
    private CameraTransitionEntry[] m_transitions;

    /// <summary>
    /// Component types indexed by ECameraState position; Initialize fills it before
    /// InitializeTemplates reads it.
    /// </summary>
    private List<Type> m_states;
    /// <summary>
    /// Live state objects keyed by casting the list index; StartState and OnPlayerStateChange look
    /// states up here.
    /// </summary>
    private BBDictionary<ECameraState, ICameraState> m_templates;
    /// <summary>
    /// Prototypes loaded from "Camera/Prototypes/" plus the type name, each initialized with its
    /// template's GameObject.
    /// </summary>
    private BBDictionary<ECameraState, ICameraState> m_prototypeTemplates;
    private CameraValues m_globalValues;
    /// <summary>
    /// Null until the first StartState call.
    /// </summary>
    private ICameraState m_current;
    /// <summary>
    /// Reset destroys each stacked state's GameObject and then clears this list.
    /// </summary>
    public List<StackedState> m_stack; // Note: Temporarily made public until I figure out a good way to show debug informationa
    private RaycastValues m_raycastValues;
    /// <summary>
    /// Gates UpdateFrame and is changed only through SetActive.
    /// </summary>
    private bool m_active;
    /// <summary>
    /// While true, visibility changes also add objects to or remove them from OutlineEffect.
    /// </summary>
    private bool m_outlines;
    /// <summary>
    /// The previous frame's see-through result; CalculateRaycast compares it with the current
    /// frame's result to stop wall fading once no see-through wall is hit.
    /// </summary>
    private bool m_seeThroughMode;
    protected Ray m_ray;
    protected RaycastHit m_hitInfo;
    protected Plane m_nearPlane;
    protected float m_maxNearPlaneCornerToCenterDistance;
    protected float m_raycastLength;
    protected float m_raycastCurrentLength;
    /// <summary>
    /// Distance from the reference to the probed camera position; CalculateRay updates it only when
    /// the direction's z is negative.
    /// </summary>
    protected float m_raycastTargetDistance;
    protected float m_raycastDistance;
    protected float m_currentDistance;
    protected float m_relaxTime;
    protected float m_pushTime;
    private float m_animationTime;
    private float m_animationStrength;
    private bool m_animate;
    private float m_animationStart;
    /// <summary>
    /// Visibility flags matched to DynamicObject.Aggregator entries by enumeration position. The
    /// array grows when VisibilityCount rises but never shrinks, and a new array starts all false,
    /// so the next pass re-enables every Visible object.
    /// </summary>
    private bool[] m_visible;

    public bool DontRemoveNotContributing
    {
        set;
        get;
    }

    #endregion VARS

    #region DEBUG
    public void OnDrawGizmos()
    {
    }
    #endregion DEBUG

    #region IMPLEMENTATION

    public static TransformFilter AgentDataFilter { private set; get; }
    public Vector3 LastCameraPosition { private set; get; }
    public Plane[] LastCameraFrustum { private set; get; }
    public EPlayerState CurrentPlayerState { private set; get; }

    public static void Shutdown()
    {
    }

    /// <summary>
    /// Only HidingInPatrol (to Roaming) and Undefined (to Any) switch the camera state; other
    /// player states only update CurrentPlayerState. If the controller resource failed to load in
    /// Initialize, m_templates stays null and the event changes no camera state.
    /// </summary>
    private void OnPlayerStateChange(PlayerStateChangeEvent _event)
    {
        // Update player state
        this.CurrentPlayerState = _event.PlayerState;

        // Change camera state corresponding to new player state
        if (this.CurrentPlayerState == EPlayerState.HidingInPatrol)
        {
            if (this.m_templates != null && this.m_templates[ECameraState.Roaming] != null)
            {
                this.StartState(ECameraState.Roaming);
            }
        }
        else if (this.CurrentPlayerState == EPlayerState.Undefined)
        {
            if (this.m_templates != null && this.m_templates[ECameraState.Any] != null)
            {
                this.StartState(ECameraState.Any);
            }
        }
    }

    /// <summary>
    /// Creates, for each type in m_states, a new GameObject carrying that component as the
    /// template, and loads a prototype prefab named after the type. Both are parented under one
    /// "Camera/Templates" instance placed under parent. Any component of that type already on this
    /// controller's GameObject is destroyed immediately, and the prototype is then initialized with
    /// its template's GameObject. For example, index 2 (CameraStateRoaming) fills
    /// m_templates[Roaming] and m_prototypeTemplates[Roaming].
    /// </summary>
    private void InitializeTemplates(GameObject parent)
    {
        // create and configure camera state templates
        this.m_globalValues = ResourceGameObject.Instantiate("Camera/GlobalValues").GetComponent<CameraValues>();
        // Keeps the global values inside the controller instance, so Reset can destroy them with
        // their own GameObject.
        this.m_globalValues.transform.parent = parent.transform;
        this.m_globalValues.Initialize(null);

        // create collision bins and templates
        this.m_templates = new BBDictionary<ECameraState, ICameraState>();
        this.m_prototypeTemplates = new BBDictionary<ECameraState, ICameraState>();

        Transform templates
            = ResourceGameObject.Instantiate("Camera/Templates").transform;
        templates.parent = parent.transform;

        int count = this.m_states.Count;
        for (int i = 0; i < count; ++i)
        {
            Type type = this.m_states[i];
            // Type.ToString gives the full type name, namespace included, and that same string
            // names both the GameObject and the prototype resource path.
            string name = type.ToString();

            // create each and every type of state object from their prototypes
            ICameraState template = (ICameraState)new GameObject(name).AddComponent(type);
            template.name = name;
            template.transform.parent = templates;

            // remember this instance until shutdown/reset
            this.m_templates[(ECameraState)i] = template;

            // get the prototype of this state
            ICameraState prototypeTarget = gameObject.GetComponent(type) as ICameraState;
            // The loaded prefab must carry a component of exactly this type, or GetComponent
            // yields nothing to cast.
            ICameraState prototype = (ICameraState)ResourceGameObject.Instantiate("Camera/Prototypes/" + name).GetComponent(type);
            prototype.transform.parent = templates;
            // Uses the same index key as the template, so both dictionaries stay aligned by enum
            // value.
            this.m_prototypeTemplates[(ECameraState)i] = prototype;

            // remove it from this controller
            Object.DestroyImmediate((Object)prototypeTarget);

            // initialize it with its template
            prototype.Initialize(template.gameObject);
        }
    }

    /// <summary>
    /// Builds the state type list and the two raycast masks, loads the controller resource, builds
    /// templates under it, and then subscribes to player state events. The list capacity comes from
    /// Parser&lt;ECameraState&gt;.Count. The listener is added whether or not the resource loaded.
    /// </summary>
    public void Initialize()
    {
        this.m_states = new List<Type>(Parser<ECameraState>.Count)
        {
            // Order corresponds to that of the ECameraState enum
            typeof(NoneCameraState),
            typeof(AnyCameraState),
            typeof(CameraStateRoaming),
            typeof(CameraStateCombat),
            typeof(CameraStateKill),
            typeof(CameraStateHaystack),
            typeof(CameraStateRooftopGarden),
            typeof(CameraStateBench),
            typeof(CameraStateClimb),
            typeof(CameraStateJumpDown),
            typeof(CameraStateRoof),
            typeof(CameraStateCodex),
            typeof(CameraStateScriptedChest),
            typeof(CinematicAssassinationCameraState),
            typeof(CameraStateScriptedStealthAssassination),
            typeof(CameraStateScriptedBenchAssassination),
            typeof(CameraStateScriptedHaystackAssassination),
            typeof(CameraStateScriptedRooftopGardenAssassination),
            typeof(CameraStateScriptedAirAssassination),
            typeof(CameraStateScriptedLeapAssassination),
            typeof(CameraStateNPC),
            typeof(CameraStateIntroduction),
            typeof(CameraStateOutro)
        };

        // Layers the camera should not see through; CalculateRaycast uses this mask to find how
        // far the camera can stay from its target.
        this.m_layerMask
            = LayerConfig.CreateLayerMask(
                PhysicsLayer.TERRAIN,
                PhysicsLayer.WALL,
                PhysicsLayer.ENTITY,
                PhysicsLayer.DEFAULT,
                PhysicsLayer.NPC_VIRTUEL
            );

        // Narrower mask for the first raycast, whose hits are only checked for fadable walls.
        this.m_layerSeeThroughMask
            = LayerConfig.CreateLayerMask(
                PhysicsLayer.WALL,
                PhysicsLayer.DEFAULT
            );

        GameObject instance = ResourceGameObject.Instantiate("Camera/AcierCameraController");

        // If loading fails, no templates are built and Instance keeps its previous value.
        if (instance != null)
        {
            instance.transform.parent = this.transform;
            this.InitializeTemplates(instance);

            // the controller of the mission once its states exist
            AcierCameraController.Instance = this;
        }

        // Paired with the removeListener call in OnDestroy; without it the event system would keep
        // calling a destroyed controller.
        EventSystem.Instance.addListener(EventType.PlayerStateChangeEvent, this.OnPlayerStateChange);
    }

    /// <summary>
    /// Clears the static references so a later controller starts fresh. Instance is cleared only
    /// when it is this object, so a newer controller stays registered.
    /// </summary>
    private void OnDestroy()
    {
        EventSystem.Instance.removeListener(EventType.PlayerStateChangeEvent, this.OnPlayerStateChange);

        AcierCameraController.Events = null;
        if (AcierCameraController.Instance == this)
        {
            AcierCameraController.Instance = null;
        }
    }

    /// <summary>
    /// Tears down stacked states, templates, prototypes and global values, and clears the static
    /// AgentDataFilter. Afterwards both dictionaries are empty until InitializeTemplates runs
    /// again.
    /// </summary>
    public void Reset()
    {
        foreach (StackedState stackedState in this.m_stack)
        {
            // Object.Destroy is deferred to the end of the frame, so detaching first removes the
            // state from the hierarchy at once.
            stackedState.CameraState.transform.parent = null;
            Object.Destroy(stackedState.CameraState.gameObject);
        }

        this.m_stack.Clear();

        // remove prototypes from camera controller
        foreach (KeyValuePair<ECameraState, ICameraState> pair in this.m_templates)
        {
            // Destroys the template component itself, not the GameObject it was added to.
            Object.Destroy((Object)pair.Value);
        }

        // delete the templates
        foreach (KeyValuePair<ECameraState, ICameraState> pair in this.m_prototypeTemplates)
        {
            // Because Destroy is deferred, the reparenting and transform resets that follow still
            // act on a live object this frame.
            Object.Destroy(pair.Value.gameObject);
            pair.Value.gameObject.transform.parent = null;
            pair.Value.transform.parent = null;
            pair.Value.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            pair.Value.transform.localRotation = new Quaternion(0.0f, 0.0f, 0.0f, 1.0f);
        }

        this.m_templates.Clear();
        this.m_prototypeTemplates.Clear();
        AcierCameraController.AgentDataFilter = null;

        // DestroyImmediate removes the global values at once, unlike the deferred destroys above.
        Object.DestroyImmediate(this.m_globalValues.gameObject);
    }

    public void SetActive(bool _active)
    {
        this.m_active = _active;
    }

    /// <summary>
    /// A ray equal to default(Ray), with zero origin and direction, means no ray has been set yet,
    /// so the raycast is skipped.
    /// </summary>
    public void UpdateFrame()
    {
        if (this.m_active
            && !this.m_ray.Equals(default(Ray))
            && this.m_raycastLength > 0.0f)
        {
            this.CalculateRaycast();
        }
    }

    /// <summary>
    /// Records the start time and duration, and picks a strength uniformly from range.x to range.y;
    /// for example, range (0.5, 1.5) and time 2 store Time.time, 2 and a strength between 0.5 and
    /// 1.5.
    /// </summary>
    public void startAnimating(Vector2 range, float time)
    {
        this.m_animate
            = true;

        this.m_animationStart
            = Time.time;

        this.m_animationTime
            = time;

        this.m_animationStrength
            = UnityEngine.Random.Range(range.x, range.y);
    }

    /// <summary>
    /// Builds m_ray from the raycast target along the offset from the reference to position. Only
    /// when that offset's z is negative does it refresh m_raycastTargetDistance; for example,
    /// position (0, 2, -5) with the reference at the origin gives a length of √29 ≈ 5.39. Otherwise
    /// the ray is set and the previous distance is kept.
    /// </summary>
    protected void CalculateRay(Vector3 position)
    {
        // Calculate the direction and if the z value is not negative the ray is shot in the wrong direction
        Vector3 direction
            = position - (Vector3)this.m_raycastValues.reference;

        if (direction.z < 0.0f)
        {
            this.m_ray
                = new Ray(this.m_raycastValues.target, direction);

            this.m_raycastTargetDistance
                = direction.magnitude;
        }
        else
        {
            // catch the case that the character is now behind the camera, this might occur when the camera has an certain xz-offset

            this.m_ray
                = new Ray(this.m_raycastValues.target, direction);
        }
    }

    /// <summary>
    /// Each frame: probes for see-through walls, then, unless CanGoBehindObjects, repositions the
    /// camera in front of a hit wall; it then stops wall fading if see-through mode just ended and
    /// finally updates per-object visibility against the camera frustum.
    /// </summary>
    protected void CalculateRaycast()
    {
        // calculate ray
        this.CalculateRay((this.m_nearPlane.normal * this.m_currentDistance) + (Vector3)this.m_raycastValues.reference);

        // check ray collision with terrain & walls
        bool seeThroughMode = false;
        // The first cast fades the first wall hit along the ray when that wall allows seeing
        // through.
        if (UnityEngine.Physics.Raycast(this.m_ray, out this.m_hitInfo, this.m_raycastDistance, this.m_layerSeeThroughMask))
        {
            EntityWall wall = this.m_hitInfo.collider.GetComponentInParent<EntityWall>();

            // Unity's implicit bool conversion also treats a destroyed wall as absent.
            if (wall && wall.CanSeeTrough)
            {
                seeThroughMode
                    = true;

                wall.StartFading(
                    TimeConfig.CAMERA_TO_SEE_THROUGH_DELAY,
                    TimeConfig.CAMERA_TO_SEE_THROUGH_DURATION
                );
            }
        }

        // Raised by 1.5 only around the occlusion step and lowered by the same amount after it, so
        // both changes must stay paired.
        this.m_largestFrustumDepth += 1.5f;

        // Cull solids and objects behind them
        if (!AcierCameraController.CanGoBehindObjects)
        {
            // The current length is the wall hit distance, or the full target distance when
            // nothing blocks the ray.
            if (UnityEngine.Physics.Raycast(
                    this.m_ray,
                    out this.m_hitInfo,
                    this.m_raycastDistance,
                    this.m_layerMask))
            {
                this.m_raycastCurrentLength
                    = this.m_hitInfo.distance;
            }
            else
            {
                this.m_raycastCurrentLength
                    = this.m_raycastTargetDistance;
            }

            // check if we collided with a wall
            bool wallCollision
                = false;

            GameObject hit
                = this.m_hitInfo.transform != null ? this.m_hitInfo.transform.gameObject : null;

            // The hit object counts as a wall only if it is the GameObject of a registered entity
            // that is an EntityWall; break ends only the inner loop.
            foreach (KeyValuePair<PhysicsLayer, List<Assets.Scripts.Mission.Logic.Entities.EntityBase>> layer
                     in Assets.Scripts.Mission.Logic.EntityManager.Instance.EntitiesPerPhysicsLayer)
            {
                foreach (Assets.Scripts.Mission.Logic.Entities.EntityBase entity in layer.Value)
                {
                    if (hit != null && entity.GameObject == hit)
                    {
                        if (entity is Assets.Scripts.Mission.Logic.Entities.EntityWall)
                        {
                            wallCollision
                                = true;
                            break;
                        }
                    }
                }
            }

            // solids will invoke camera planing
            if (this.m_raycastTargetDistance < this.m_raycastDistance
                && wallCollision)
            {
                Vector3 flat_camera_front = this.m_camera.transform.forward;

                // The offset has length L = m_raycastCurrentLength, so x² + z² cannot exceed L²,
                // and the next step replaces y with its absolute value; forward (0, 0.6, 0.8) and
                // L = 5 give (0, -3, -4), and y then becomes 3.
                Vector3 newCameraPos
                    = -(flat_camera_front.normalized * this.m_raycastCurrentLength);

                newCameraPos.y
                    = (float)Math.Sqrt(Math.Pow(this.m_raycastCurrentLength, 2) - Math.Pow(newCameraPos.x, 2) - Math.Pow(newCameraPos.z, 2));

                this.LastCameraFrustum
                    = GeometryUtility.CalculateFrustumPlanes(this.m_camera);

                this.m_lastFrustumSegment
                    = this.m_ray.origin - this.m_camera.transform.position;

                Vector3 rayIntersection;
                float rayIntersectionDistance;
                // Index 2 is the bottom plane in Unity's frustum plane order; if the ray crosses
                // it, the camera is placed on that plane.
                if (this.LastCameraFrustum[2].Raycast(this.m_ray, out rayIntersectionDistance))
                {
                    rayIntersection
                        = this.m_ray.GetPoint(rayIntersectionDistance);

                    // Steps back from the crossing point by nearClipPlane along the direction from
                    // the camera toward the ray origin, that is, toward the camera.
                    this.LastCameraPosition
                        = rayIntersection
                        - (this.m_lastFrustumSegment / this.m_lastFrustumSegment.magnitude)
                        * this.m_camera.nearClipPlane;
                }
                else
                {
                    this.LastCameraPosition
                        = this.m_ray.origin + newCameraPos;
                }

                this.m_camera.transform.position
                    = this.LastCameraPosition;

                this.m_lastTarget
                    = this.m_ray.origin;

                // Keeps the ray origin centred after the move.
                this.m_camera.transform.LookAt(this.m_lastTarget);
            }
            else // Reset camera
            {
                // When nothing was repositioned, the recorded position just follows the camera.
                if (this.LastCameraPosition != this.m_camera.transform.position)
                {
                    this.LastCameraPosition
                        = this.m_camera.transform.position;
                }
            }
        }
        else // Reset camera
        {
            if (this.LastCameraPosition != this.m_camera.transform.position)
            {
                this.LastCameraPosition
                    = this.m_camera.transform.position;
            }
        }

        this.m_largestFrustumDepth -= 1.5f;

        // have to unlock objects if we left see-through mode
        if (!seeThroughMode && this.m_seeThroughMode)
        {
            DynamicObject.Enumerator enumerator
                = DynamicObject.Aggregator.GetEnumerator();

            while (enumerator.MoveNext())
            {
                EntityWall object_ = enumerator.Current.Value as EntityWall;

                if(object_ != null)
                    object_.StopFading(
                        TimeConfig.CAMERA_DEFAULT_DELAY,
                        TimeConfig.CAMERA_DEFAULT_DURATION
                    );
            }

            // Disposed explicitly because the enumerator is walked by hand rather than in a
            // foreach.
            enumerator.Dispose();
        }

        this.m_seeThroughMode
            = seeThroughMode;

        // update object visibilities
        {
            // Planes are computed after any repositioning above, so culling uses this frame's
            // final camera.
            Plane[] frustumPlanes
                = GeometryUtility.CalculateFrustumPlanes(this.m_camera);

            int visibilityCount
                = DynamicObject.Aggregator.VisibilityCount;

            // Sized to at least VisibilityCount, since i indexes one flag per enumerated object.
            if (this.m_visible == null || this.m_visible.Length < visibilityCount)
            {
                this.m_visible = new bool[visibilityCount];
            }

            DynamicObject.Enumerator enumerator
                = DynamicObject.Aggregator.GetEnumerator();

            int i
                = 0;

            while (enumerator.MoveNext())
            {
                DynamicObject component
                    = enumerator.Current.Value;

                switch (component.Visibility)
                {
                    // Visible objects are enabled once, when their flag first turns true, and are
                    // never disabled by this switch.
                    case VisibilityConfig.Value.EVisible.Visible:
                        {
                            if (!this.m_visible[i])
                            {
                                this.m_visible[i] = true;
                                component.Enable();

                                if (this.m_outlines)
                                {
                                    OutlineEffect.cameraAdd(component.gameObject);
                                }
                            }

                            break;
                        }

                    // Culled objects follow the frustum: enabled when their world bounds intersect
                    // it and disabled when they leave, each only on a change of flag.
                    case VisibilityConfig.Value.EVisible.Culled:
                        {
                            bool vis
                                = GeometryUtility.TestPlanesAABB(
                                    frustumPlanes,
                                    component.WorldBounds
                                );

                            if (vis != this.m_visible[i])
                            {
                                this.m_visible[i] = vis;

                                if (vis) component.Enable();
                                else     component.Disable();

                                if (this.m_outlines)
                                {
                                    if(vis)
                                    {
                                        OutlineEffect.cameraAdd(component.gameObject);
                                    }
                                    else
                                    {
                                        OutlineEffect.cameraDenunciate(component.gameObject);
                                    }
                                }
                            }

                            break;
                        }


                    // These states leave the object and its flag untouched.
                    case VisibilityConfig.Value.EVisible.Selected:
                    case VisibilityConfig.Value.EVisible.Invisible:
                    default:
                        break;
                }

                // Advances for every object whatever its visibility, because flags are matched to
                // objects only by this position.
                ++i;
            }
        }
    }

    /// <summary>
    /// The first call turns outlines on and adds every aggregated object; later calls do nothing
    /// while m_outlines stays true.
    /// </summary>
    private void StartOutlines()
    {
        if (!this.m_outlines)
        {
            this.m_outlines
                = true;

            DynamicObject.Enumerator enumerator
                = DynamicObject.Aggregator.GetEnumerator();

            while (enumerator.MoveNext())
            {
                DynamicObject component
                    = enumerator.Current.Value;

                OutlineEffect.cameraAdd(component.gameObject);
            }
        }
    }

    /// <summary>
    /// While outlines are on, calls cameraReveal and then cameraAdd for every aggregated object.
    /// </summary>
    private void UpdateOutlines()
    {
        if (this.m_outlines)
        {
            DynamicObject.Enumerator enumerator
                = DynamicObject.Aggregator.GetEnumerator();

            while (enumerator.MoveNext())
            {
                OutlineEffect.cameraReveal(enumerator.Current.Value.gameObject);
                OutlineEffect.cameraAdd(enumerator.Current.Value.gameObject);
            }
        }
    }

    private void UpdateVisibility()
    {
    }

    /// <summary>
    /// Delegates to the current state, so a state must have been started first.
    /// </summary>
    public void RemoveNonContributingStates()
    {
        this.m_current.RemoveState();
    }

    /// <summary> The camera state the controller is in; null before the first state starts. </summary>
    public ICameraState CurrentState
    {
        get { return this.m_current; }
    }

    /// <summary>
    /// Calls EndState on the previous state only when it differs from the new one, so re-entering
    /// the same state calls StartState with itself as previous. Each call creates fresh event
    /// arguments, so handlers that kept earlier arguments are unaffected. The handler is copied to
    /// a local before the null check, so an unsubscribe between the check and the call cannot cause
    /// a null call.
    /// </summary>
    public void StartState(ECameraState _state)
    {
        // the previous state ends, the new one starts from it
        ICameraState previous = this.m_current;
        this.m_current = this.m_templates[_state];
        if (previous != null && !ReferenceEquals(previous, this.m_current))
        {
            previous.EndState();
        }
        this.m_current.StartState(previous);

        // send state change event
        this.m_cameraStateEventArgs = new CameraStateEventArgs();
        this.m_cameraStateEventArgs.CameraState
            = this.m_templates[_state];

        EventHandler<CameraStateEventArgs> cameraChanged
            = this.CameraStateStarted;

        if(cameraChanged != null)
        {
            cameraChanged(
                this,
                this.m_cameraStateEventArgs
            );
        }
    }

    /// <summary>
    /// Unity serializes its private fields, so they are set in the inspector or through the
    /// constructor.
    /// </summary>
    [Serializable]
    public class CameraTransitionEntry
    {
        [SerializeField]
        private ECameraState m_source;

        [SerializeField]
        private ECameraState m_destination;

        [SerializeField]
        private CameraTransition m_transition;

        public CameraTransitionEntry(ECameraState _src, ECameraState _dest, CameraTransition _transition)
        { 
            m_source = _src;
            m_destination = _dest;
            m_transition = _transition;
        }
    }

    /// <summary>
    /// Pairs a camera state with its transition, a creation time and an id.
    /// </summary>
    public class StackedState
    {
        #region VARS

        private float m_wantedWeight;
        private float m_grantedWeight;
        private int m_instanceId;
        private float m_time;
        private CameraTransition m_transition;

        #endregion VARS

        #region IMPLEMENTATION

        public ICameraState CameraState { private set; get; }
        /// <summary>
        /// Static and never reset, so ids rise across all instances for the life of the process.
        /// </summary>
        private static int instanceCnt = 0;

        public StackedState(ICameraState _state, CameraTransition _transition)
        {
            CameraState = _state;
            m_transition = _transition;
            // Post-increment gives the first instance id 0.
            m_instanceId = instanceCnt++;
            m_time = Time.time;
        }

        public void UpdateWeight(ref float remainingWeight)
        {
        }

        #endregion IMPLEMENTATION
    }

    /// <summary>
    /// The constructor stores the damping and jitter settings and snapshots the transform; velocity
    /// properties keep their zero defaults until set.
    /// </summary>
    public class TransformFilter
    {
        #region VARS

        public float PositionJitterRadius;
        public float PositionDamping;
        public float RotationJitterAngle;
        public float RotationDamping;
        public float VelocityDamping;

        #endregion VARS

        #region IMPLEMENTATION

        public Vector3 Position { private set; get; }
        public Vector3 Velocity { private set; get; }
        public Vector3 FlatVelocity { private set; get; }
        public Vector3 Direction { private set; get; }
        public Vector3 FlatDirection { private set; get; }
        public Quaternion Rotation { private set; get; }
        public Quaternion FlatRotation { private set; get; }

        public TransformFilter(Transform _transform, float _positionJitterRadius, float _positionDamping,
                               float _rotationJitterAngle, float _rotationDamping, float _velocityDamping)
        {
            PositionJitterRadius = _positionJitterRadius;
            PositionDamping = _positionDamping;
            RotationJitterAngle = _rotationJitterAngle;
            RotationDamping = _rotationDamping;
            VelocityDamping = _velocityDamping;

            Position = _transform.position;
            Rotation = _transform.rotation;
            // Keeps only yaw and drops pitch and roll: Euler angles (30, 90, 0) give a flat
            // rotation of 90 degrees about y.
            FlatRotation = Quaternion.Euler(0.0f, _transform.rotation.eulerAngles.y, 0.0f);
            Direction = _transform.forward;
            // With that 90-degree yaw, FlatDirection is (1, 0, 0), a horizontal unit vector.
            FlatDirection = FlatRotation * Vector3.forward;
        }

        public void Update(Transform _reference, float _dt)
        {
        }

        public void Update(Vector3 _referencePosition, Quaternion _referenceRotation, float _dt)
        {
        }

        #endregion IMPLEMENTATION
    }

    #endregion IMPLEMENTATION
}
