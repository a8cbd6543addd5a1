/*
 * Singleton manager of the environment hub scene. Awake makes sure the player info helper has a
 * handler, marks the manager initialized and records Camera.main as the game camera. It then hides
 * the first renderer found on this object or its children and loads the MissionEra screen.
 * Initialize builds the CameraMenuManager once, hands the globe transforms and cameras to the
 * scene's EarthSpinManager, and starts the menu music. Update advances the camera manager each
 * frame once it exists.
 */
using Assets.Scripts.Audio;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using UILogicInterface = Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.UI.EnvironmentBridge
{
    public partial class EnvironmentBridgeMain : BehaviourSingleton<EnvironmentBridgeMain>, IManager
    {
        // The Earth Meshes
        private Transform TerrainMesh;
        public Transform Background;

        private GameObject m_earthParent;
        private GameObject m_atmosRing;
        private GameObject EarthLight;
        private GameObject Lensflare;
        private GameObject EarthClouds;
        private Transform EarthGlobe;
        private Transform EarthLookAt;

        //Sun
        private Transform SunLight;
        private Transform SunLookAt;

        // Background / Background Prefab base parent
        public GameObject EnvironmentParent;
        public GameObject FootParticleRight;
        public Transform AssassinParent;

        public RuntimeAnimatorController PlayerAnimusAnimatorController;

        private Camera m_gameCamera;

        [SerializeField]
        private Camera m_uiMainCamera;

        private CameraMenuManager m_cameraMenuManager;

        private EarthSpinManager m_earthSpinManager;

        private bool m_initialized;

        #region Properties

        public CameraMenuManager CameraMenuManager
        {
            get { return m_cameraMenuManager; }
            private set { m_cameraMenuManager = value; }
        }

        public EarthSpinManager EarthSpinManager
        {
            get { return m_earthSpinManager; }
            private set { m_earthSpinManager = value; }
        }

        public bool Initialized
        {
            get { return m_initialized; }
            private set { m_initialized = value; }
        }

        #endregion

        #region IManager

        /// <summary>
        /// Makes the hub's camera manager, which moves the camera to each screen's location, sets the globe of the UI
        /// scene (the earth spin manager its scene data holds) turning with the hub's cameras, and starts the hub's music.
        /// </summary>
        public void Initialize()
        {
            // A second call returns at once; after PurgeManager clears the camera manager, a call
            // builds everything again.
            if (m_cameraMenuManager != null)
            {
                return;
            }
            // Falls back to Camera.main when no UI camera is assigned in the inspector.
            CameraMenuManager = new CameraMenuManager(m_uiMainCamera != null ? m_uiMainCamera : Camera.main, Lensflare, m_earthParent, m_atmosRing, EarthLight);
            // FindObjectOfType returns the first active EarthSpinManager in the loaded scenes, or
            // null when there is none.
            EarthSpinManager = FindObjectOfType<EarthSpinManager>();
            if (m_earthSpinManager != null)
            {
                // Without a UI camera the game camera is passed twice, and Init's camera copy then
                // leaves that camera where it is.
                m_earthSpinManager.Init(EarthGlobe, EarthLookAt, m_gameCamera, m_uiMainCamera != null ? m_uiMainCamera : m_gameCamera);
            }
            AudioManager.Instance.PlayMenuMusic();
        }

        public void PurgeManager()
        {
            // Only the camera manager is dropped; the earth spin manager reference stays.
            CameraMenuManager = null;
        }

        public static void ResetManager()
        {
        }

        #endregion

        void Awake()
        {
            var pis = BehaviourSingleton<PlayerInfoScreenHelper>.Instance;

            PlayerInfoHandler.Create();

            // The singleton instance is cast to reach its handler, and Create runs only when no
            // handler exists yet.
            var p = ((PlayerInfoScreenHelper)pis);
            if (p._PlayerInfoHandler == null)
            {
                p.Create();
            }

            Initialized = true;

            // Camera.main is the first enabled camera tagged MainCamera; Initialize later passes
            // it to EarthSpinManager.Init as the game camera.
            m_gameCamera = Camera.main;

            // GetComponentInChildren searches this object first and returns one renderer, so only
            // that one is hidden and any others stay visible.
            var r = GetComponentInChildren<Renderer>();

            if (r)
                r.enabled = false;

            ScreenManager.UIScreenManager.Instance.LoadScreen(ScreenManager.EScreenID.MissionEra);
        }

        void Update()
        {
            CameraMotions();
        }

        /// <summary>Moves the hub camera along its current change of location.</summary>
        private void CameraMotions()
        {
            // Null until Initialize runs, so earlier frames do nothing.
            if (m_cameraMenuManager != null)
                m_cameraMenuManager.Update();
        }
    }
}
