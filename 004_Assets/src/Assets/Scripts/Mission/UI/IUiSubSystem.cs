using Assets.Scripts.Mission.HUD;
using SolraDor.Messenger;
using UnityEngine;

namespace Assets.Scripts.Mission.UI
{
    /// <summary>
    /// A part of the in-game UI that is driven through the mission, scene and camera lifecycle, on
    /// top of the layout members of IUISubSystemLayout.
    /// </summary>
    public interface IUiSubSystem : IUISubSystemLayout
    {
        bool IsActive { get; }

        /// <summary>
        /// Whether the subsystem is visible before any SetVisible call.
        /// </summary>
        bool InitiallyVisible { get; }

        /// <summary>
        /// Called once per frame with that frame's elapsed time.
        /// </summary>
        void UpdateFrame(float _deltaTime);

        /// <summary>
        /// Called when loading a mission.
        /// </summary>
        void OnMissionLoad();

        /// <summary>
        /// Called when a mission has been loaded.
        /// </summary>
        void OnMissionLoaded();

        /// <summary>
        /// Called when stopping a mission.
        /// </summary>
        void OnMissionUnload();

        /// <summary>
        /// Called when a mission has been stopped.
        /// </summary>
        void OnMissionUnloaded();

        /// <summary>
        /// Called when a scene is done loading.
        /// </summary>
        void OnSceneLoaded();

        /// <summary>
        /// Called when we are unloading a scene.
        /// </summary>
        void OnSceneUnload();

        /// <summary>
        /// Called when the mission's camera has been created.
        /// </summary>
        void OnCameraCreated();

        /// <summary>
        /// Called when the shared ui scene has been loaded and is ready.
        /// </summary>
        void OnSharedUILoaded();

        /// <summary>
        /// Called when the camera drawing the UI has been set up.
        /// </summary>
        void OnUICameraInitialized();

        /// <summary>
        /// Called when the mission has ended.
        /// </summary>
        void OnMissionEnded();

        /// <summary>
        /// Called when the mission's outro starts.
        /// </summary>
        void OnMissionOutroStarted();

        /// <summary>
        /// Called when the entire UI alignment has been changed.
        /// </summary>
        /// <param name="_isRightHanded">True if the gui alignment is right-handed.</param>
        void OnUIAlignmentChanged(bool _isRightHanded);

        /// <summary>
        /// Enables or disables rendering for this ui subsystem.
        /// </summary>
        /// <param name="_value">True if the subsystem should be made visible, else false.</param>
        void SetVisible(bool _value);
    }
}
