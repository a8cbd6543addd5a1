/*
 * Billboard icon that sits on the line from its target toward the camera and takes its tint from
 * the target. Static Preload loads the Icon_Billboard prefab once, creates a pool object that
 * persists across scenes and starts a new instance list; Unload releases all three. Each
 * LateUpdate moves the icon 1000 units from the target toward the camera, shows it only while the
 * target says it should be visible, and tints it. In demo builds the icon is also scaled by its
 * distance. SetIcon switches to the icon's shared material from IconManager.
 * UpdateInteractableLayer picks the object's layer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SolraDor.Utils;
using SharedDataLib;
using SharedBaseLib.Core;
using static Log;

public class IconDisplay : MonoBehaviour
{
    static UnityEngine.Object Prefab = null;
    static GameObject Pool = null;

    #region INIT

    public static void Preload()
    {
        // The instance list is replaced on every Preload, even when one already exists.
        Instances = new BBList<IconDisplay>();
        if (Prefab == null)
        {
            Prefab = Assets.Scripts.Utils.Resources.Load("Prefabs/Visuals/Icon_Billboard", typeof(GameObject));
        }

        if (Pool == null)
        {
            Pool = new GameObject();
            Pool.name = "Icon pool";
            // The pool object survives scene loads until Unload destroys it.
            UnityEngine.Object.DontDestroyOnLoad(Pool);
        }
    }

    public static void Unload()
    {
        if (Prefab != null)
        {
            // Resources.UnloadAsset cannot unload a GameObject, so a prefab loaded as a GameObject
            // is only dropped by clearing the reference.
            if (!(Prefab is GameObject))
            {
                Resources.UnloadAsset(Prefab);
            }
            Prefab = null;
        }

        if (Pool != null)
        {
            Destroy(Pool);
            Pool = null;
        }

        if (Instances != null)
        {
            Instances.Clear();
            Instances = null;
        }
    }

    public void UpdateInteractableLayer()
    {
        // The cast gives null for any target that is not a mission, which leads to layer 0.
        var targetMission = m_target as Mission.IMissionBase;
        if (targetMission != null)
        {
            // A bit hackish.. but we want to set the interactable layer to objectives displayed by the minimap.
            foreach (Mission.IObjectivePoint o in targetMission.ObjectiveObserver.ObjectivePoints)
            {
                // The first objective point whose layer is None selects the interactable layer,
                // and the search stops there.
                if (o.MissionLayer == Mission.MissionLayerFlag.None)
                {
                    gameObject.layer = Const.INTERACTABLE_LAYER;
                    return;
                }
            }
        }

        // Layer 0 is used for targets that are not missions and for missions without such a point.
        gameObject.layer = 0;
    }
    #endregion

    #region Memory management

    public void Release()
    {
        DestroyInstancedMaterial();
    }
    private void DestroyInstancedMaterial()
    {
        // This runs only while the flag is set, and the flag is cleared so that a second call
        // destroys nothing.
        if (m_destroyMaterials)
        {
            Destroy(GetComponent<Renderer>().material);
            m_destroyMaterials = false;
        }
    }

    #endregion

    #region Events handling

    public void SetIcon(IconMaterial _icon)
    {
        // Setting the same icon again changes nothing and keeps the current material.
        if (_icon != m_icon)
        {
            DestroyInstancedMaterial();
            m_icon = _icon;
            // Assigning sharedMaterial lets every display of one icon use the one material
            // IconManager keeps for it.
            GetComponent<Renderer>().sharedMaterial = IconManager.Instance.GetMaterial(m_icon);
        }
    }

    /// <summary>
    /// UpdateScale divides by this value, clamped to float.Epsilon so that 0 does not divide by
    /// zero.
    /// </summary>
    public float AdditionalScale { set; private get; }

    public void SetProperties(float _alpha)
    {
        m_alpha = _alpha;
        // Renderer.material makes a copy for this renderer on first access, so the alpha affects
        // this icon only. m_alpha is also kept for the tint in UpdateParameters.
        GetComponent<Renderer>().material.SetFloat(AlphaId, m_alpha);
    }

    #endregion

    static BBList<IconDisplay> Instances;
    IconAttachment m_target;

    /// <summary>
    /// The first Awake resolves the shader property IDs, and every later instance reuses them.
    /// </summary>
    static bool NeedInitShaderPropertyIDs = true;
    static int TintColorId;
    static int IconId;
    static int AlphaId;

    float m_scale;
    float m_iconSize;
    float m_texSize;
    IconMaterial m_icon;

    bool m_isOnBorder;

    public bool IsOnBorder
    {
        get
        {
            return m_isOnBorder;
        }
    }

    public float IconSize
    {
        get
        {
            return m_iconSize;
        }
    }

    float m_alpha;

    /// <summary>
    /// These four points are the curve that UpdateScale interpolates by distance.
    /// </summary>
    private readonly float[] m_fadeScale = new float[4] { 0.0f, 0.75f, 1.25f, 2f };
    bool m_destroyMaterials;

    Assets.Scripts.UI.NGUIExtentions.UIPlayAudio m_audioClick;
    Assets.Scripts.UI.NGUIExtentions.UIPlayAudio m_audioClickDeny;

    #region Uniy messages

    void Awake()
    {
        if (NeedInitShaderPropertyIDs)
        {
            NeedInitShaderPropertyIDs = false;
            TintColorId = Shader.PropertyToID("_Color");
            IconId = Shader.PropertyToID("Icon");
            AlphaId = Shader.PropertyToID("_Alpha");
        }

        // Layer 0 until UpdateInteractableLayer selects another.
        gameObject.layer = 0;
    }

    void OnDestroy()
    {
        Release();
        if (Instances != null)
        {
            // The instance list exists only between Preload and Unload, hence the null check.
            Instances.Remove(this);
        }
    }

    void LateUpdate()
    {
        UpdateParameters();

        if (Assets.Scripts.Flow.GameStateList.IS_DEMO)
        {
            UpdateScale();
        }
    }

    #endregion

    #region Internal Updates

    void UpdateParameters()
    {
        // With no target the icon keeps its last position, visibility and tint.
        if (m_target == null)
        {
            return;
        }

        Camera mainCam = SolraDor.SingletonManager.Get<Assets.Scripts.Flow.CameraManager>().MainCamera;
        GetComponent<Renderer>().enabled = m_target.ShouldBeVisible;
        // The icon goes 1000 units from the target in the camera's direction. For example, a
        // camera at (0,0,10) and a target at the origin put the icon at (0,0,1000).
        transform.position = (mainCam.transform.position - m_target.TargetPosition).normalized * 1000f + m_target.TargetPosition;
        // The final alpha is m_alpha times the target's tint alpha; for example, 0.5 and 0.8 give
        // 0.4.
        GetComponent<Renderer>().material.SetColor(TintColorId, new Color(m_target.Tint.x, m_target.Tint.y, m_target.Tint.z, m_alpha * m_target.Tint.w));
    }

    void UpdateScale()
    {
        // The distance is clamped to 0.001 so that the curve never receives 0.
        float _distance = Mathf.Max((transform.position - SolraDor.SingletonManager.Get<Assets.Scripts.Flow.CameraManager>().MainCamera.transform.position).magnitude, 0.001f);

        float _cosAngNorm = 1f;

        // When the curve gives no value, the icon is scaled to zero, which hides it.
        if (Core.Utils.Interpolation.EvaluteBilinearAsymptCurveHalf(m_fadeScale, out m_scale, _distance))
        {
            // _cosAngNorm is 1, so this divides by AdditionalScale and then takes the square root
            // times the texture size. For example, a curve value of 4 with AdditionalScale 4 gives
            // sqrt(1) = 1, so the scale is m_texSize.
            m_scale *= _cosAngNorm / System.Math.Max(AdditionalScale, float.Epsilon);
            m_scale = (float)Math.Sqrt(m_scale) * m_texSize;
        }
        else
        {
            transform.localScale = new Vector3(0, 0, 0);
            return;
        }

        // Tool icons and those that IsIcon accepts are never scaled below m_iconSize.
        if (m_icon == IconMaterial.Tool || m_icon.IsIcon())
        {
            transform.localScale = new Vector3(Math.Max(m_scale, m_iconSize), Math.Max(m_scale, m_iconSize), 1);
        }
        else
        {
            transform.localScale = new Vector3(m_scale, m_scale, 1);
        }
    }
    #endregion
}
