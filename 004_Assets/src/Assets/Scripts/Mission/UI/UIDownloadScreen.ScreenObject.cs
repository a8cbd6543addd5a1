using Assets.Scripts.UI;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.Mission.UI
{
    public partial class UIDownloadScreen
    {
        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.DownloadScreen; } }

        public override UIBaseBehaviour Details { get { return m_screenDetails; } }

        /// <summary>
        /// The loading is done: its sound plays.
        /// </summary>
        private void PlayLoadedSound()
        {
            Assets.Scripts.Audio.AudioManager.Instance.UIController.DownloadScreenLoaded.PostEvent();
        }

        /// <summary>
        /// The preloading part of the screen (its progress) closes.
        /// </summary>
        private void ClosePreloadScreen()
        {
            if (m_screenDetails != null)
            {
                m_screenDetails.StopWaitingForTap();
            }
        }

        /// <summary>
        /// The screen's details show the progress and error state the screen holds.
        /// </summary>
        private void Update()
        {
            // A null progress string keeps the text the details already show. The error state is
            // copied on every Update. m_screenDetails has to be set before the first Update.
            if (m_progressString != null)
            {
                m_screenDetails.ProgressString = m_progressString;
            }
            m_screenDetails.ErrorState = m_errorState;
        }

        /// <summary>
        /// The screen's object, from its prefab (named as its scene, under Resources/UI); it stays over the scene loads.
        /// </summary>
        private void LoadDownloadScreenObject()
        {
            // Reading asset right away waits for the load to finish, so the instantiate below
            // always gets the loaded prefab.
            m_loadDownloadScreenOperation = UnityEngine.Resources.LoadAsync<UnityEngine.GameObject>("UI/" + Assets.Scripts.Mission.Loading.Scenes.UIDownloadScreen);
            m_downloadScreenObject = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(((UnityEngine.ResourceRequest)m_loadDownloadScreenOperation).asset);
            // The instantiated copy is renamed so it carries the scene name instead of the clone
            // name.
            m_downloadScreenObject.name = Assets.Scripts.Mission.Loading.Scenes.UIDownloadScreen;
            // The object outlives scene loads, so it goes away only when it is destroyed
            // explicitly.
            UnityEngine.Object.DontDestroyOnLoad(m_downloadScreenObject);
        }

        private static void DestroyImmediate(UnityEngine.Object _object)
        {
            UnityEngine.Object.DestroyImmediate(_object);
        }

        /// <summary>
        /// The UI's subsystems of the type whose widgets are under the screen's object.
        /// </summary>
        private T[] GetComponentsInChildren<T>() where T : UIBase
        {
            System.Collections.Generic.List<T> found = new System.Collections.Generic.List<T>();
            // Without a screen object, or with UiMain closed, there is nothing to search. The
            // result is an empty array, never null.
            if (m_downloadScreenObject == null || !UiMain.IsOpen)
            {
                return found.ToArray();
            }
            foreach (IUiSubSystem subSystem in UiMain.Instance.SubSystems)
            {
                T widget = subSystem as T;
                // Subsystems without a widget object are skipped. IsChildOf is also true for the
                // screen object itself, so a widget placed on the root counts.
                if (widget != null && widget.gameObject != null && widget.gameObject.transform.IsChildOf(m_downloadScreenObject.transform))
                {
                    found.Add(widget);
                }
            }
            return found.ToArray();
        }
    }
}
