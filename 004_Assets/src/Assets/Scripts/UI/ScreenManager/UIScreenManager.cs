/*
 * Singleton that handles screen registration, navigation and popups. Screens come from the scene
 * data's children at Initialize, or from Resources prefabs the first time their id is requested;
 * all are kept by id in m_screens. For navigation, SwitchTo records history when asked, takes
 * focus from the old screen, exits it and enters the new one. Popups form a separate stack above
 * the current screen, and going back closes the top popup before walking history. Several steps
 * also purge destroyed screens from the registry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Audio;
using SolraDor.Utils;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UIScreenManager : Singleton<UIScreenManager>, Interfaces.IManager
    {
        /// <summary>
        /// One screen per id: a later registration with the same id replaces the earlier one. An
        /// entry compares equal to null once its Unity object is destroyed, and UpdateScreenList
        /// then removes it.
        /// </summary>
        private readonly Dictionary<EScreenID, UIScreen> m_screens = new Dictionary<EScreenID, UIScreen>();

        // note: the screens shown before the current one, the last is the one to go back to
        private readonly List<EScreenID> m_history = new List<EScreenID>();

        // note: the modal screens over the current one, the last has the focus
        private readonly List<UIScreen> m_popups = new List<UIScreen>();

        // note: the Resources folder of the screens the UI scene does not hold, and their prefabs by id
        private const string c_screenPrefabFolder = "UI/Screens/";

        /// <summary>
        /// Ids that can be loaded from a prefab. An id missing here can be shown only if it is
        /// already registered. Most names come from the Scenes constants; UIPopUp uses a literal
        /// name.
        /// </summary>
        private static readonly Dictionary<EScreenID, string> c_screenPrefabs = new Dictionary<EScreenID, string>
        {
            { EScreenID.Eula, global::Assets.Scripts.Mission.Loading.Scenes.UIEula },
            { EScreenID.AccountCreation, global::Assets.Scripts.Mission.Loading.Scenes.UIAccountCreation },
            { EScreenID.MissionEra, global::Assets.Scripts.Mission.Loading.Scenes.UIMissionsGlobeScreen },
            { EScreenID.WelcomeScreen, global::Assets.Scripts.Mission.Loading.Scenes.UIWelcomeScreen },
            { EScreenID.ShopScreen, global::Assets.Scripts.Mission.Loading.Scenes.UIShop },
            { EScreenID.MailScreen, global::Assets.Scripts.Mission.Loading.Scenes.UIMailScreen },
            { EScreenID.FriendsListScreen, global::Assets.Scripts.Mission.Loading.Scenes.UIFriendsList },
            { EScreenID.NewsFeedScreen, global::Assets.Scripts.Mission.Loading.Scenes.UINewsFeedScreen },
            { EScreenID.CodexScreen, global::Assets.Scripts.Mission.Loading.Scenes.UICodex },
            { EScreenID.OptionsMenu, global::Assets.Scripts.Mission.Loading.Scenes.UIOptions },
            { EScreenID.SoundMenu, global::Assets.Scripts.Mission.Loading.Scenes.UISoundMenu },
            { EScreenID.ControlsMenu, global::Assets.Scripts.Mission.Loading.Scenes.UIControlsMenu },
            { EScreenID.GeneralSettingsMenu, global::Assets.Scripts.Mission.Loading.Scenes.UIGeneralSettingsMenu },
            { EScreenID.AssassinSkillTree, global::Assets.Scripts.Mission.Loading.Scenes.UIAssassinsSkillTree },
            { EScreenID.AssassinInventory, global::Assets.Scripts.Mission.Loading.Scenes.UIAssassinsInventory },
            { EScreenID.AssassinSkillWheel, global::Assets.Scripts.Mission.Loading.Scenes.UIAssassinsSkillWheel },
            { EScreenID.UIDecrytionScreen, global::Assets.Scripts.Mission.Loading.Scenes.UIDecryptionScreen },
            { EScreenID.MissionLocation, global::Assets.Scripts.Mission.Loading.Scenes.UIMissionsLocation },
            { EScreenID.MissionSelection, global::Assets.Scripts.Mission.Loading.Scenes.UIMissionsSelection },
            { EScreenID.MissionLoadout, global::Assets.Scripts.Mission.Loading.Scenes.UIMissionsLoadout },
            { EScreenID.MissionHireling, global::Assets.Scripts.Mission.Loading.Scenes.UIMissionsHireling },
            { EScreenID.AssassinSelection, global::Assets.Scripts.Mission.Loading.Scenes.UIAssassinsSelection },
            { EScreenID.AssassinCreation, global::Assets.Scripts.Mission.Loading.Scenes.UIAssassinsNaming },
            { EScreenID.AssasinStats, global::Assets.Scripts.Mission.Loading.Scenes.UIAssassinsStatistics },
            { EScreenID.UIPopUp, "UIPopup" },
        };

        /// <summary>
        /// Invalid means unset; ActivateStartupScreen then falls back to MissionEra.
        /// </summary>
        private EScreenID m_startUpScreen = EScreenID.Invalid;
        private UISceneData m_sceneData;
        private bool m_hasStartedTutorial;
        private UIUtilityScreen m_utilityScreen;
        /// <summary>
        /// A non-null button means the back buttons are overridden, which is all BackButtonOverride
        /// reports.
        /// </summary>
        private UIButton m_backButtonOverride;

        #region Constructors
        public UIScreenManager()
            : base()
        {
        }
        #endregion

        #region PublicProperties
        /// <summary>
        /// Guards Initialize against running twice. PurgeManager resets it, so a later scene can
        /// initialize again.
        /// </summary>
        public bool IsInitialized { get; private set; }

        public bool HasStartedTutorial 
		{ 
			set { m_hasStartedTutorial = value; }
		}

        public EScreenID StartUpScreen 
		{ 
			set { m_startUpScreen = value; }
		}
        
        /// <summary>
        /// Must be set before Initialize: UISceneStartup sets it in Awake and calls Initialize in
        /// Start. Without scene data, nothing is registered and prefab screens cannot be loaded.
        /// </summary>
        public UISceneData SceneData 
		{ 	
			set { m_sceneData = value; }
		}

        /// <summary>The screen shown, or null before the first.</summary>
        public UIScreen CurrentScreen { get; private set; }

        /// <summary>The modal screen on top, or null when none is shown.</summary>
        public UIScreen CurrentPopup
        {
            get { return m_popups.Count > 0 ? m_popups[m_popups.Count - 1] : null; }
        }

        /// <summary>The screen shown before the current one, the one back goes to.</summary>
        public EScreenID LastScreenId
        {
            get { return m_history.Count > 0 ? m_history[m_history.Count - 1] : EScreenID.Invalid; }
        }

        /// <summary>True while a button takes over the back buttons (e.g. a flow that must be left its own way).</summary>
        public bool BackButtonOverride
        {
            get { return m_backButtonOverride != null; }
        }

        public UIButton GetBackButtonOverride
        {
            get { return m_backButtonOverride; }
        }

        /// <summary>Makes the back buttons click this button instead; null gives them back their screen.</summary>
        public void SetBackButtonOverride(UIButton _button)
        {
            m_backButtonOverride = _button;
        }

        /// <summary>The screen that shows waits over the others; made when the scene has none.</summary>
        public UIUtilityScreen GetUIUtilityScreen
        {
            get
            {
                if (m_utilityScreen == null)
                {
                    // The true argument includes inactive children, so a disabled utility screen
                    // in the scene is found and reused.
                    m_utilityScreen = m_sceneData != null ? m_sceneData.GetComponentInChildren<UIUtilityScreen>(true) : null;
                    if (m_utilityScreen == null)
                    {
                        // The fallback object is created at the scene root, outside the UI
                        // hierarchy. It stays cached until PurgeManager drops the reference.
                        m_utilityScreen = new GameObject("UIUtilityScreen").AddComponent<UIUtilityScreen>();
                    }
                }
                return m_utilityScreen;
            }
        }
        #endregion

        #region PublicMethod

        /// <summary>
        /// Shows _screen as a modal over the current screen or the top popup. The covered screen
        /// loses focus but stays entered. A null screen is ignored.
        /// </summary>
        public void ShowPopup(UIScreen _screen, UITweener _tween )
        {	
            if (_screen == null)
            {
                return;
            }
            // Focus leaves the top popup if there is one, otherwise the current screen.
            UIScreen covered = CurrentPopup ?? CurrentScreen;
            if (covered != null)
            {
                covered.LooseFocus(covered, _screen);
            }
            // Remove then Add moves a popup that is already shown to the top instead of listing it
            // twice. E.g. popups [P, Q] and ShowPopup(P) give [Q, P].
            m_popups.Remove(_screen);
            m_popups.Add(_screen);
            // One-shot hook: when the popup exits by any path, OnPopupExited takes it off the
            // stack and refocuses whatever is below.
            EventDelegate.Add(_screen.onExit, () => OnPopupExited(_screen), true);
            _screen.Enter();
            PlayTween(_tween);
            OnModalScreenChanged();
		}

        /// <summary>
        /// Closes only the top popup and does nothing when none is open.
        /// </summary>
        public void HideCurrentPopupScreen(UITweener _tween = null)
        {	
            UIScreen popup = CurrentPopup;
            if (popup == null)
            {
                return;
            }
            // Removed before Exit, so the onExit hook added in ShowPopup finds it already gone.
            // Its Remove then returns false, and OnScreenPopped runs once, below.
            m_popups.Remove(popup);
            popup.Exit();
            PlayTween(_tween);
            OnScreenPopped();
		}

        /// <summary>
        /// Forgets all back history and closes every popup, top first.
        /// </summary>
        public void ClearStack(UITweener _tween = null)
        {
            m_history.Clear();
            while (m_popups.Count > 0)
            {
                // Destroyed popups must be dropped each round. CurrentPopup would return a
                // destroyed popup, HideCurrentPopupScreen would see it as null and return without
                // removing it, and the loop would never end.
                m_popups.RemoveAll(_popup => _popup == null);
                HideCurrentPopupScreen();
            }
            PlayTween(_tween);
		}

        /// <summary>
        /// Registers the screen if its id is new, then switches to it and remembers the current
        /// screen in history. If another screen already holds this id, the given instance is shown
        /// but the registry keeps the old one.
        /// </summary>
        public void PushScreen(UIScreen _screen, UITweener _tween)
        {	
            if (_screen == null)
            {
                return;
            }
            if (!m_screens.ContainsKey(_screen.ID))
            {
                RegisterScreen(_screen);
            }
            SwitchTo(_screen, true);
            PlayTween(_tween);
            OnScreenPushed();
        }

        /// <summary>
        /// _tween may be null. Otherwise its out tween plays before the switch and its in tween
        /// after it.
        /// </summary>
        public void ChangeScreen(EScreenID _screenID, UITweenHandle _tween)
        {
            UIScreen screen;
            string prefabName;
            // The prefab is loaded only when the id is unregistered or its screen was destroyed,
            // scene data is set, and the id has a prefab name.
            if ((!m_screens.TryGetValue(_screenID, out screen) || screen == null) && m_sceneData != null && c_screenPrefabs.TryGetValue(_screenID, out prefabName))
            {
                // note: a screen the UI scene does not hold is loaded from its prefab the first time it is shown
                CreateAndRegisterScreen(new Types.UIPath(c_screenPrefabFolder), prefabName, m_sceneData.transform);
            }
            // Looked up again because CreateAndRegisterScreen fills m_screens through
            // RegisterScreen; a failed load ends here.
            if (!m_screens.TryGetValue(_screenID, out screen) || screen == null)
            {
                Debug.LogWarning("UIScreenManager.ChangeScreen: no screen registered for " + _screenID);
                return;
            }
            if (_tween != null)
            {
                PlayTween(_tween.OutTween);
            }
            SwitchTo(screen, true);
            if (_tween != null)
            {
                PlayTween(_tween.InTween);
            }
		}

        /// <summary>The screen registered for this id, else the one its prefab makes (a screen the UI scene does not hold), or null.</summary>
        public UIScreen GetScreen(EScreenID _screenID)
        {
            UIScreen screen;
            string prefabName;
            // Same lazy load as ChangeScreen.
            if ((!m_screens.TryGetValue(_screenID, out screen) || screen == null) && m_sceneData != null && c_screenPrefabs.TryGetValue(_screenID, out prefabName))
            {
                CreateAndRegisterScreen(new Types.UIPath(c_screenPrefabFolder), prefabName, m_sceneData.transform);
            }
            // Can return a destroyed screen, which compares equal to null in Unity.
            return m_screens.TryGetValue(_screenID, out screen) ? screen : null;
        }

        /// <summary>Shows the screen of this id, remembering the current one to go back to.</summary>
        public void LoadScreen(EScreenID _screenID)
        {
            // No tweens are played.
            ChangeScreen(_screenID, null);
        }

        /// <summary>Closes the top popup, else goes back to the screen shown before the current one.</summary>
        public void GoToPreviousScreen()
        {
            if (CurrentPopup != null)
            {
                HideCurrentPopupScreen();
                return;
            }
            // Pops history until it finds an id with a live registered screen, discarding stale
            // ids. E.g. with history [A, B] and B destroyed, B is dropped, A is shown and history
            // ends empty.
            while (m_history.Count > 0)
            {
                EScreenID previous = m_history[m_history.Count - 1];
                m_history.RemoveAt(m_history.Count - 1);
                UIScreen screen;
                if (m_screens.TryGetValue(previous, out screen) && screen != null)
                {
                    // False because going back must not push the screen being left; otherwise back
                    // would bounce between the last two screens.
                    SwitchTo(screen, false);
                    OnScreenPopped();
                    return;
                }
            }
        }

        /// <summary>Leaves the screen of this id if it is the one shown, back to the screen shown before it.</summary>
        public void PopScreen(EScreenID _screenID)
        {
            // Only the screen currently shown can be popped, and any open popups are left as they
            // are.
            if (CurrentScreen == null || CurrentScreen.ID != _screenID)
            {
                return;
            }
            // Same history walk as GoToPreviousScreen.
            while (m_history.Count > 0)
            {
                EScreenID previous = m_history[m_history.Count - 1];
                m_history.RemoveAt(m_history.Count - 1);
                UIScreen screen;
                if (m_screens.TryGetValue(previous, out screen) && screen != null)
                {
                    SwitchTo(screen, false);
                    OnScreenPopped();
                    return;
                }
            }
        }

        /// <summary>
        /// Stores the screen under its id, replacing any earlier one. Init runs on every
        /// registration, so registering a screen twice runs Init twice.
        /// </summary>
        public void RegisterScreen(UIScreen _screen, bool _enabled = false)
        {
            if (_screen == null)
            {
                return;
            }
            m_screens[_screen.ID] = _screen;
            _screen.Init();
            // Only the first enabled screen becomes current, and every other screen that is not
            // current is turned off. E.g. when Initialize lists active children A then B, A is
            // entered and B is hidden.
            if (_enabled && CurrentScreen == null)
            {
                CurrentScreen = _screen;
                _screen.Enter();
            }
            else if (_screen != CurrentScreen)
            {
                _screen.Active = false;
            }
		}

        /// <summary>The component of this type on a registered screen, else in the scene's UI.</summary>
        public T GetUIComponent<T>() where T : Component
        {
            // Dictionary order is not defined, so when several screens carry the component, any
            // one of them may be returned.
            foreach (UIScreen screen in m_screens.Values)
            {
                if (screen != null)
                {
                    // Inactive children are searched too.
                    T component = screen.GetComponentInChildren<T>(true);
                    if (component != null)
                    {
                        return component;
                    }
                }
            }
            return m_sceneData != null ? m_sceneData.GetComponentInChildren<T>(true) : null;
        }

        /// <summary>Runs a coroutine on the scene's UI, which outlives the screens.</summary>
        public Coroutine StartScreenCoroutine(IEnumerator _routine)
        {
            // The host has to stay active for the coroutine to keep running. Unity stops a host's
            // coroutines when its object is deactivated, and screens are deactivated on exit.
            MonoBehaviour host = m_sceneData != null ? (MonoBehaviour)m_sceneData : GetUIUtilityScreen;
            return host.StartCoroutine(_routine);
        }

        #endregion
        
        #region Initialize
        /// <summary>
        /// Registers every UIScreen under the scene data, inactive ones included. activeSelf is
        /// used instead of activeInHierarchy, so a screen under an inactive parent still counts as
        /// enabled.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }
            if (m_sceneData != null)
            {
                foreach (UIScreen screen in m_sceneData.GetComponentsInChildren<UIScreen>(true))
                {
                    RegisterScreen(screen, screen.gameObject.activeSelf);
                }
            }
            // Set even without scene data, so a later SceneData assignment needs PurgeManager
            // before Initialize will scan it.
            IsInitialized = true;
		}

        /// <summary>
        /// Called from UISceneStartup.OnDestroy. Popups are exited before the registry is cleared;
        /// the current screen is dropped without an Exit.
        /// </summary>
        public void PurgeManager()
        {
            ClearStack();
            m_screens.Clear();
            CurrentScreen = null;
            m_utilityScreen = null;
            IsInitialized = false;
        }
        #endregion

        /// <summary>
        /// Shows the startup id, loading its prefab if needed, with empty history so back has
        /// nowhere to go. Nothing happens if no screen can be found for the id.
        /// </summary>
        public void ActivateStartupScreen()
        {
            EScreenID startUp = m_startUpScreen != EScreenID.Invalid ? m_startUpScreen : EScreenID.MissionEra;
            UIScreen screen;
            string prefabName;
            if ((!m_screens.TryGetValue(startUp, out screen) || screen == null) && m_sceneData != null && c_screenPrefabs.TryGetValue(startUp, out prefabName))
            {
                CreateAndRegisterScreen(new Types.UIPath(c_screenPrefabFolder), prefabName, m_sceneData.transform);
            }
            if (m_screens.TryGetValue(startUp, out screen) && screen != null)
            {
                m_history.Clear();
                SwitchTo(screen, false);
            }
        }

        #region Screen Management
        private void OnModalScreenChanged()
        {
            UpdateScreenList();
        }

        private void OnScreenChanged()
        {
            UpdateScreenList();
            // The tutorial controller is given the current id after every switch, or Invalid when
            // there is none.
            Tutorial.ScreenController.screens.SetCurrentScreen(CurrentScreen != null ? CurrentScreen.ID : EScreenID.Invalid);
        }

        /// <summary>
        /// Whatever is now on top gets the focus back, the top popup first.
        /// </summary>
        private void OnScreenPopped()
        {
            UIScreen focused = CurrentPopup ?? CurrentScreen;
            if (focused != null)
            {
                focused.GainFocus();
            }
        }

        private void OnScreenPushed()
        {
            UpdateScreenList();
        }

        private void OnPopupExited(UIScreen _popup)
        {
            if (m_popups.Remove(_popup))
            {
                OnScreenPopped();
            }
        }

        // note: leaves the current screen for _screen; _remember keeps the left one to go back to
        private void SwitchTo(UIScreen _screen, bool _remember)
        {
            UIScreen old = CurrentScreen;
            // Switching to the screen already shown does nothing: no history entry, no Exit and no
            // Enter.
            if (old == _screen)
            {
                return;
            }
            if (old != null)
            {
                if (_remember)
                {
                    // Remove then Add keeps each id at most once and moves it to the end. E.g.
                    // with history [A, B, C], leaving B gives [A, C, B].
                    m_history.Remove(old.ID);
                    m_history.Add(old.ID);
                    // Stored on the new screen for its own use; going back does not clear it.
                    _screen.m_previousScreen = old.ID;
                }
                // Focus is taken before Exit, so the old screen's focus listeners run while it is
                // still active.
                old.LooseFocus(old, _screen);
                old.Exit();
            }
            // Set before Enter, so code run by the new screen's enter listeners already sees it as
            // current.
            CurrentScreen = _screen;
            _screen.Enter();
            OnScreenChanged();
        }

        /// <summary>
        /// Shared by every navigation call. A null tween is ignored, and any other tween restarts
        /// from its beginning.
        /// </summary>
        private static void PlayTween(UITweener _tween)
        {
            if (_tween != null)
            {
                _tween.ResetToBeginning();
                _tween.PlayForward();
            }
        }
		
		private void CreateAndRegisterScreen( Types.UIPath _path , string _name, Transform _parent )
		{
            // Value is joined to the name with no separator added, so the folder string must end
            // in a slash, as c_screenPrefabFolder does.
            GameObject prefab = Resources.Load<GameObject>(_path.Value + _name);
            if (prefab == null)
            {
                Debug.LogError("UIScreenManager: no screen prefab " + _path.Value + _name);
                return;
            }
            // Instantiated under _parent and renamed to the prefab name, which drops Unity's
            // "(Clone)" suffix.
            GameObject instance = Object.Instantiate(prefab, _parent);
            instance.name = _name;
            // A prefab without a UIScreen on its root gives null here. RegisterScreen ignores
            // that, and the instance stays in the scene unregistered.
            RegisterScreen(instance.GetComponent<UIScreen>());
		}
		#endregion

		#region Updates
		private void UpdateScreenList()
		{
            // Keys are collected first because a Dictionary cannot be changed while it is being
            // enumerated.
            List<EScreenID> destroyed = new List<EScreenID>();
            foreach (KeyValuePair<EScreenID, UIScreen> entry in m_screens)
            {
                if (entry.Value == null)
                {
                    destroyed.Add(entry.Key);
                }
            }
            foreach (EScreenID id in destroyed)
            {
                m_screens.Remove(id);
            }
            // Destroyed popups are removed the same way.
            m_popups.RemoveAll(_popup => _popup == null);
        }
		#endregion

        /// <summary>The top of the stack of screens: the screen shown.</summary>
        public UIScreen Top
        {
            // Alias of CurrentScreen; popups are not included.
            get { return CurrentScreen; }
        }

        /// <summary>The component of this type on the screen shown, or null (another screen is on top).</summary>
        public T GetTopScreenOfType<T>() where T : Component
        {
            // Checks only the screen's own object, not its children.
            return CurrentScreen != null ? CurrentScreen.GetComponent<T>() : null;
        }

        /// <summary>The screen of this id, as GetScreen finds it.</summary>
        public UIScreen this[EScreenID _screenID]
        {
            // Reading can load and register a prefab screen as a side effect.
            get { return GetScreen(_screenID); }
        }
    }
}
