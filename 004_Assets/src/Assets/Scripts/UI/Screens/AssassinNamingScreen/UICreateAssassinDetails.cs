/*
 * Runs the assassin creation screen for one class. OnScreenEnter reads an AvatarKey from
 * ScreenSystem.ScreenData, loads that class's definitions and head presets, rolls a random first
 * and last name, and starts the preview coroutine. Button listeners are added on screen activation
 * and removed on deactivation. Next steps through heads, Random re-rolls the name and Previous
 * returns to the last screen. Create sends the class, the head's appearance Guid and the names to
 * BbUiCallHandler.CreateAssassin, then reports through OnAssassinCreateSuccess or
 * OnAssassinCreateFailed; m_isCreatingAssassin blocks a second request while one is pending.
 */
using System;
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Database;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.ScreenManager.SceenPlaceholder;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Utils;
using Database;
using SharedBaseLib;
using SharedDataLib;
using UnityEngine;
using LoadingDoneDelegate = Assets.Scripts.UI.Screens.AssassinInventoryScreen.LoadingDoneDelegate;

namespace Assets.Scripts.UI.Screens.AssassinNamingScreen
{
    public partial class UICreateAssassinDetails : MonoBehaviour {

        #region Fields

        /// <summary>
        /// The screen behaviour of the current UI
        /// </summary>
        private UIScreen m_screen;

        /// <summary>
        /// Our first names
        /// </summary>
        private List<string> m_firstNames;

        /// <summary>
        /// Our last names
        /// </summary>
        private List<string> m_lastNames;

        /// <summary>
        /// Our current first name
        /// </summary>
        private string m_currentFirstName;

        /// <summary>
        /// Our current last name
        /// </summary>
        private string m_currentLastName;

        /// <summary>
        /// Current Active Head ID
        /// </summary>
        private int m_currentHeadIdx;

        /// <summary>
        /// All humanoid definitions of this game
        /// </summary>
        private AvatarClassDefinitions m_avatarDefinitions;

        /// <summary>
        /// The avatar object from the class definitions; UpdateHead only swaps the head while it is
        /// non-null.
        /// </summary>
        private GameObject m_currentAvatar;

        /// <summary>
        /// True from a Create click until the server answers; Create clicks in the meantime return
        /// early.
        /// </summary>
        private bool m_isCreatingAssassin;

        /// <summary>
        /// Are we currently on this screen?
        /// </summary>
        private bool m_isScreenActive;

        /// <summary>
        /// The load animation to use while creating avatars
        /// </summary>
        private LoadAnimationManager m_loadAnimMgr;

        #endregion

        #region Events

        /// <summary>
        /// Raised only when the answer arrives while the screen is active; OnDestroy drops all
        /// subscribers.
        /// </summary>
        public event SimpleVoidDelegate OnAssassinCreateFailed;
        public event SimpleVoidDelegate OnAssassinCreateSuccess;

        #endregion

        /// <summary>The create button attached to the screen.</summary>
        public UIButton Attached
        {
            get { return m_createButton; }
        }

        #region Unity Fields

        /// <summary>
        /// The randomize name button
        /// </summary>
        [SerializeField]
        private UIButton m_randomButton;

        /// <summary>
        /// The create button.
        /// </summary>
        [SerializeField]
        private UIButton m_createButton;

        /// <summary>
        /// Steps to the next head preset.
        /// </summary>
        [SerializeField]
        private UIButton m_nextButton;

        /// <summary>
        /// Goes back to the last screen.
        /// </summary>
        [SerializeField]
        private UIButton m_PreviousButton;

        /// <summary>
        /// Shows the class's head icon from the class atlas.
        /// </summary>
        [SerializeField] private UISprite m_image;


        /// <summary>
        /// The class name and three description lines; each is blank when the definition lacks that
        /// text.
        /// </summary>
        [SerializeField]
        private UILabel m_className;
        [SerializeField]
        private UILabel m_classDescription;
        [SerializeField]
        private UILabel m_classDescription2;
        [SerializeField]
        private UILabel m_classDescription3;

        /// <summary>
        /// The avatar's full name display
        /// </summary>
        [SerializeField]
        private UILabel m_avatarName;

        /// <summary>
        /// The screen to load after this screen
        /// </summary>
        [SerializeField]
        private EScreenID m_nextScreenID;

        /// <summary>
        /// A list of selectable heads
        /// </summary>
        [SerializeField]
        private List<UISprite> m_headIndex;

        /// <summary>
        /// The container for putting the load animation in
        /// </summary>
        [SerializeField]
        private UIWidget m_LoadAnimContainer;

        #endregion

        #region Unity Handling

        /// <summary>
        /// The load animation lives in m_LoadAnimContainer, which must be assigned before Awake
        /// runs.
        /// </summary>
        private void Awake()
        {
            m_loadAnimMgr = new LoadAnimationManager(m_LoadAnimContainer.transform);
            m_screen = GetComponent<UIScreen>();
        }

        private void OnDestroy()
        {
            OnAssassinCreateFailed = null;
            OnAssassinCreateSuccess = null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handle initialization here.
        /// </summary>
        private void OnScreenEnter()
        {
            // Runs a generation-0 collection, then a forced one, then the project's memory
            // handling, before the new class's data is loaded.
            GC.Collect(0);
            GC.Collect(0, GCCollectionMode.Forced);
            UnityUtils.HandleMemoryUsage();

            // Order matters. SetupScreen nulls the names through ClearDynamicFields, so SetupNames
            // must come after it, or the create request would send null names while the label
            // still shows a name. SetupScreen also sets m_avatarDefinitions, which UpdateHead
            // needs.
            SetupScreen();
            SetupNames();
            SetupPreview();
        }

        private void OnScreenActivated()
        {
            // Listeners follow screen activation; m_isScreenActive also tells the create callback
            // whether to act on the result.
            m_isScreenActive = true;
            EnableButtonListeners(m_isScreenActive);
        }

        private void OnScreenDeactivated()
        {
            m_isScreenActive = false;
            EnableButtonListeners(m_isScreenActive);
        }

        /// <summary>
        /// Adds the four click handlers on true and removes them on false, so activations and
        /// deactivations should alternate.
        /// </summary>
        private void EnableButtonListeners(bool _enable)
        {
            if (_enable)
            {
                EventDelegate.Add(m_createButton.onClick, OnCreateButton);
                EventDelegate.Add(m_randomButton.onClick, OnRandomButton);
                EventDelegate.Add(m_nextButton.onClick, OnNextButton);
                EventDelegate.Add(m_PreviousButton.onClick, OnPreviousButton);
            }
            else
            {
                EventDelegate.Remove(m_createButton.onClick, OnCreateButton);
                EventDelegate.Remove(m_randomButton.onClick, OnRandomButton);
                EventDelegate.Remove(m_nextButton.onClick, OnNextButton);
                EventDelegate.Remove(m_PreviousButton.onClick, OnPreviousButton);
            }
        }

        #region Button Handling

        /// <summary>
        /// Randomize our humanoid
        /// </summary>
        private void OnRandomButton()
        {
            RandomizeName();
        }

        /// <summary>
        /// Random.Range with ints excludes the upper bound, so the index runs from 0 to Count-1;
        /// with 3 first names it picks 0, 1 or 2. An empty list yields 0, and indexing it throws.
        /// </summary>
        private void RandomizeName()
        {
            int randomEntry;

            randomEntry = UnityEngine.Random.Range(0, m_firstNames.Count);
            m_currentFirstName = m_firstNames[randomEntry];

            randomEntry = UnityEngine.Random.Range(0, m_lastNames.Count);
            m_currentLastName = m_lastNames[randomEntry];

            // The label shows the two parts joined by a single space.
            m_avatarName.text = m_currentFirstName + " " + m_currentLastName;
        }

        /// <summary>
        /// Get new avatar information for network call and load next screen
        /// </summary>
        private void OnCreateButton()
        {
            // Blocks a second request while one is pending; the callback clears the flag on both
            // success and failure.
            if (m_isCreatingAssassin) return;

            m_isCreatingAssassin = true;

            // The player gender comes from the class type and is set before the request is sent.
            EGender gender = AssassinSelectionScreen.UiAssassinSelectionDetails.GetGenderForType(m_avatarDefinitions.typeId);
            BbUiCallHandler.Instance.SetPlayerGender(gender);

            m_loadAnimMgr.StartAnimation();

            // The appearance stores the head one-based: head index 0 becomes idx8 1, and index 2
            // becomes 3. Its Guid is what the server receives.
            CharacterAppearance appearance = new CharacterAppearance
                                                 {
                                                     idx8 = (uint) (m_currentHeadIdx + 1)
                                                 };

            CreateAssassinAsync(m_avatarDefinitions.typeId, appearance.Guid, m_currentFirstName, m_currentLastName);
        }

        private void OnPreviousButton()
        {
            // Loads the screen recorded as last, with a backward transition and no stack change.
            EScreenID _lastScreenId = UIScreenManager.Instance.LastScreenId;
            ScreenSystem._instance.LoadScreenID((uint)_lastScreenId, EScreenStackAction.NONE, ScreenSystem.EnumValueTransitionType.BACKWARD, true);
        }

        private void OnNextButton()
        {
            // Berserker and Thief step two heads at a time, Shadowblade and Trickster one, and the
            // modulo wraps around the list. With 4 heads, Berserker at 3 goes to (3+2)%4=1 and
            // Trickster at 3 goes to 0; from 0, a step of 2 visits only 0 and 2. An empty
            // m_headIndex makes the modulo divide by zero.
            switch (m_avatarDefinitions.classDefinition.type)
            {
                case Assassin.EClassTypeId.Berserker:
                    m_currentHeadIdx = (m_currentHeadIdx + 2) % m_headIndex.Count;
                    break;

                case Assassin.EClassTypeId.Shadowblade:
                    m_currentHeadIdx = (m_currentHeadIdx + 1) % m_headIndex.Count;
                    break;

                case Assassin.EClassTypeId.Thief:
                    m_currentHeadIdx = (m_currentHeadIdx + 2) % m_headIndex.Count;
                    break;

                case Assassin.EClassTypeId.Trickster:
                    m_currentHeadIdx = (m_currentHeadIdx + 1) % m_headIndex.Count;
                    break;

                default:
                    // Any other class is reported, and the index stays as it was before
                    // UpdateHead.
                    BbDebugger.Catch("This Cannot happen this should be caught earlier!");
                    break;
            }

            UpdateHead();
        }

        /// <summary>
        /// acivate/deactivate the two buttons
        /// </summary>
        /// <param name="_enabled"></param>
        private void SetButtonState(bool _enabled)
        {
            // Enables or disables the random and create buttons together.
            m_randomButton.isEnabled = _enabled;
            m_createButton.isEnabled = _enabled;
        }

        #endregion

        /// <summary>
        /// Clear all dynamic fields
        /// </summary>
        private void ClearDynamicFields()
        {
            // Resets the names to null and the head to the first; SetupScreen calls it each time
            // the screen is entered.
            m_currentFirstName = null;
            m_currentLastName = null;
            m_currentHeadIdx = 0;
        }

        private void CreateAssassinAsync(Assassin.EClassTypeId _avatarType, string _headGuid, string _firstName, string _lastName)
        {
            // The callback clears the pending flag before anything else, so a later Create works
            // even if the screen was left in the meantime.
            BbUiCallHandler.Instance.CreateAssassin(
                _avatarType,
                _headGuid,
                _firstName,
                _lastName,
                delegate(bool _success)
                    {

                        m_isCreatingAssassin = false;
                        bool assassinWasCreated = _success;

                        // When the screen is no longer active, the result is dropped: no animation
                        // change and no event.
                        if (!m_isScreenActive)
                        {
                            return;
                        }

                        if (assassinWasCreated)
                        {
                            // Success finishes the loading animation and raises the success event.
                            // Failure stops the animation, re-enables the random and create
                            // buttons, and raises the failure event.
                            m_loadAnimMgr.FinishAnimation();
                            if (OnAssassinCreateSuccess != null)
                            {
                                OnAssassinCreateSuccess();
                            }
                        }
                        else
                        {
                            m_loadAnimMgr.StopAnimation();
                            SetButtonState(true);

                            if (OnAssassinCreateFailed != null)
                            {
                                OnAssassinCreateFailed();
                            }
                        }
                    }
                );
        }

        private void SetupScreen()
        {
            ClearDynamicFields();

            // ScreenSystem.ScreenData must hold an AvatarKey when this screen is entered; any
            // other object makes the cast throw.
            AvatarKey avatarKey = (AvatarKey) ScreenSystem.ScreenData;

            // The class definitions come from the database by the key's avatar type, and feed the
            // description, the heads and the create request.
            m_avatarDefinitions = HumanoidDatabase.Instance.GetAvatarClassInformation(avatarKey.AvatarType);
            m_currentAvatar = m_avatarDefinitions.avatarGameObject;

            SetupAvatarDescription();
            UpdateHead();
        }

        private void SetupAvatarDescription()
        {
            ClassDefinition classDef = m_avatarDefinitions.classDefinition;

            // A missing text entry shows as an empty string instead of failing.
            m_className.text = classDef.displayName != null ? classDef.displayName.text : String.Empty;
            m_classDescription.text = classDef.description != null ? classDef.description.text : String.Empty;
            m_classDescription2.text = classDef.description2 != null ? classDef.description2.text : String.Empty;
            m_classDescription3.text = classDef.description3 != null ? classDef.description3.text : String.Empty;
        }

        private void SetupPreview()
        {
            // The preview is handled by the FadeOutOldModel coroutine, which runs across frames
            // after this method returns.
            StartCoroutine(FadeOutOldModel());
        }

        private void SetupNames()
        {
            m_firstNames = HumanoidDatabase.Instance.GetFirstNames();
            m_lastNames = HumanoidDatabase.Instance.GetLastNames();
            RandomizeName();
        }

        private void UpdateHead()
        {
            // Without head presets, the class is logged and nothing is updated, selectors
            // included.
            if (m_avatarDefinitions.classDefinition.availableHeads == null)
            {
                BbDebugger.Error("Could not access presets for classId: {0}",
                    m_avatarDefinitions.classDefinition.type);
                return;
            }

            if (m_currentAvatar != null)
            {
                m_image.atlas = m_avatarDefinitions.classDefinition.AtlasResource;
                // The icon is the class's active head icon, taken from the class atlas.
                m_image.spriteName = m_avatarDefinitions.classDefinition.HeadIcon.activeIn;

                // The index wraps by m_headIndex's count, so availableHeads needs at least that
                // many entries. The chosen preset's avatar name is activated under the placeholder
                // transform.
                ClassDefinition.HeadDef _def = m_avatarDefinitions.classDefinition.availableHeads[m_currentHeadIdx];
                DynamicCharacterHead.SetActiveWithParent(m_avatarDefinitions.PlaceholderTransform, _def.avatarName, m_currentAvatar);
            }

            // Selectors refresh whenever the head changes, even when no avatar object exists.
            UpdateSelectors();
        }

        #endregion

        #region Subclasses

        /// <summary>
        /// Handler type of the create success and failure events.
        /// </summary>
        public delegate void SimpleVoidDelegate();

        private enum EDirection
        {
            Left,
            Right
        }

        #endregion
    }
}
