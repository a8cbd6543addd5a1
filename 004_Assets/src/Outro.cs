/*
 * Runs the end-of-mission outro. Awake records the static instance, clones the sky material of the
 * child "Frame_ville_final" so that opacity changes reach the copy instead of the shared material,
 * and finds a child Animation. StartOutro spawns the rays prefab and starts a timer. Update ends
 * the outro after m_duration, and EndOutro runs once, resetting the fog and sky before telling
 * MissionManager. Animation event strings are dispatched by prefix to handlers that switch camera
 * and fog flags and player automation. ForceStart and ForceEnd trigger a start or an end once from
 * Update.
 */
using UnityEngine;
using Assets.Scripts.Mission;

public partial class Outro : MonoBehaviour
{
    public bool ForceStart = false;

    public bool ForceEnd = false;

    public bool Reverse = false;

    public float TargetCameraFov = 0f;
    
    public float ReachTargetRadius = 0f;

    public GameObject RaysPrefab = null;

    #region Fields
    
    [SerializeField]
    float m_duration;
    
    [SerializeField]
    float m_rayExp;

    [SerializeField]
    float m_sceneExp;

    [SerializeField]
    float m_skyExp;
    
    [SerializeField]
    float m_zoneWidth;

    [SerializeField]
    float m_zoneStart;
    
    [SerializeField]
    float m_fadingFogDistance;
    
    [SerializeField]
    float m_fadingFogDamping;

    float m_destFogStartDistance = 0.0f;
    float m_destFogEndDistance = 1.0f;
    float m_destFogDensity = 0.05f;

    Renderer m_skyRenderer;

    Material m_skyMaterial;
    Material m_skyMaterialClone;

    GameObject m_rays;
    
    float m_time;

    bool m_fogFading = false;
    bool m_started = false;
    bool m_isRunning = false;

    int m_fogId;

    bool m_isCameraActive;

    bool m_waitForReachTarget;

    Animation m_animation;

    static Outro m_instance;

    #endregion Fields

    public void Awake()
    {
        m_instance = this;

        // If the child is missing, no sky clone exists and EndFogEffect leaves the opacity alone.
        Transform rt = transform.Find("Frame_ville_final");
        if (rt != null)
        {
            m_skyRenderer = rt.GetComponent<Renderer>();
            if (m_skyRenderer.sharedMaterial != null)
            {
                // The SkyScrape child, if present, is detached while the material is swapped and
                // then parented under this object rather than under its former parent.
                Transform go = rt.Find("SkyScrape");
                if (go != null)
                    go.parent = null;
                m_skyMaterial = m_skyRenderer.sharedMaterial;
                m_skyMaterialClone = new Material(m_skyMaterial);
                // The shader is set explicitly on the copy so the clone uses the same shader as
                // the source.
                m_skyMaterialClone.shader = m_skyMaterial.shader;
                m_skyRenderer.sharedMaterial = m_skyMaterialClone;
                if (go != null)
                    go.parent = transform;
            }
        }

        m_animation = GetComponentInChildren<Animation>();
    }
    
    public void StartOutro()
    {
        m_started = false;
        m_rays = Instantiate(RaysPrefab) as GameObject;
        // The timer restarts from zero on every start, and Update counts it up to m_duration.
        m_time = 0.0f;
        m_isRunning = true;
    }
    
    /// <summary>
    /// Prefixes are tested in order and the first match wins; strings with no known prefix are
    /// ignored.
    /// </summary>
    void OnAnimationEvent(string _desc)
    {
        if (_desc.StartsWith("WaitForReachTarget"))
        {
            OnWaitForReachTarget();
            return;
        }

        if (_desc.StartsWith("IntroMission_CathedralClimb_Automation"))
        {
            OnIntroMissionCathedralClimbAutomation();
            return;
        }

        if (_desc.StartsWith("IntroMission_ReachCathedralTop"))
        {
            OnIntroMissionReachCathedralTop();
            return;
        }
        
        if (_desc.StartsWith("IntroMission_CathedralClimb_WindStart"))
        {
            OnIntroMissionCathedralClimbWindStart();
            return;
        }
        
        if (_desc.StartsWith("StartCamera"))
        {
            OnStartCamera();
            return;
        }
        
        if (_desc.StartsWith("StartFogAnimation"))
        {
            OnStartFogAnimation();
            return;
        }
        
        if (_desc.StartsWith("StartFogFading"))
        {
            OnStartFogFading();
            return;
        }
    }

    void OnWaitForReachTarget()
    {
        m_isCameraActive = false;
        m_waitForReachTarget = true;
    }
    
    void OnIntroMissionCathedralClimbAutomation()
    {
        // The first actor's movement is automated, and the mission is told to force automatic
        // player movement.
        MissionManager.Instance.Actors[0].Controller.Movable.SetAutomated(true);
        MissionManager.Instance.ForcePlayerAutoMove = true;
    }
    
    void OnIntroMissionReachCathedralTop()
    {
        if (IsInstanceValid(m_rays))
        {
            Destroy(m_rays);
            m_rays = null;
        }
        MissionManager.Instance.Actors[0].Controller.Movable.SetAutomated(false);
        MissionManager.Instance.ForcePlayerAutoMove = false;
        // After the rays are removed and player control returns, the second actor's StandardActor
        // starts its straight move.
        UnityHelper.GetFromGameObject<StandardActor>(MissionManager.Instance.Actors[1].Entity).FixedMovable.StartMoveStraight();
    }

    void OnIntroMissionCathedralClimbWindStart()
    {
    }
    
    void OnStartCamera()
    {
        m_isCameraActive = true;
        m_waitForReachTarget = false;
    }
    
    void OnStartFogAnimation()
    {
        m_started = true;
    }
    
    void OnStartFogFading()
    {
        m_fogFading = true;
    }
    
    void StartFogEffect()
    {
    }

    void Update()
    {
        // Both inspector flags reset themselves, so each toggle acts once.
        if (ForceStart)
        {
            StartOutro();
            ForceStart = false;
        }
        if (ForceEnd)
        {
            EndOutro();
            ForceEnd = false;
        }
        if (m_isRunning)
        {
            m_time += Time.deltaTime;
            // For example, with m_duration 5 the outro ends on the first frame at or past 5
            // seconds after StartOutro.
            if (m_time >= m_duration)
            {
                EndOutro();
            }
        }
    }

    /// <summary>
    /// The outro has played its duration: its effects go and the mission ends.
    /// </summary>
    void EndOutro()
    {
        // This guard makes the end run once, even if the timer and ForceEnd both request it.
        if (!m_isRunning)
        {
            return;
        }
        m_isRunning = false;
        EndFogEffect();
        MissionManager.Instance.EndOutro();
    }
    
    public void EndFogEffect()
    {
        m_fogFading = false;

        // Opacity 0 is written to the cloned material only.
        if (m_skyMaterialClone != null)
            m_skyMaterialClone.SetFloat("_Opacity", 0.0f);
           

        if (IsInstanceValid(m_rays))
        {
            Destroy(m_rays);
            m_rays = null;
        }
    }
}
