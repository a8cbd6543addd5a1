/*
 * Three components of the assassin selection screen. AssassinCreationHandler offers one button per
 * class: a click stores the class in the state manager and loads the creation screen with an
 * AvatarKey for that class. AssassinDetailsHandler opens the skill tree, inventory or statistics
 * screen. AssassinSelectionDetails listens to the selection's change list while its screen is
 * active. On each change it shows the details handler if the selected id belongs to an assassin in
 * the user profile, and the creation handler otherwise, then runs its own onSelectionChange list.
 */
using System.Collections.Generic;
using AcierProtocol;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Utils;
using UnityEngine;
using Avatar = AcierProtocol.Assassin;

namespace Assets.Scripts.UI.Screens.AssassinSelectionScreen
{
    public class AssassinCreationHandler : MonoBehaviour
    {
        [SerializeField] private UIButton berserkButton;
        [SerializeField] private UIButton shadowBladeButton;
        [SerializeField] private UIButton thiefButton;
        [SerializeField] private UIButton tricksterButton;

        /// <summary>
        /// Each lambda fixes its own class, so all four buttons share Create.
        /// </summary>
        private void Awake()
        {
            EventDelegate.Add(berserkButton.onClick, () => Create(Avatar.EClassTypeId.Berserker));
            EventDelegate.Add(shadowBladeButton.onClick, () => Create(Avatar.EClassTypeId.Shadowblade));
            EventDelegate.Add(thiefButton.onClick, () => Create(Avatar.EClassTypeId.Thief));
            EventDelegate.Add(tricksterButton.onClick, () => Create(Avatar.EClassTypeId.Trickster));
        }

        /// <summary>The naming screen creates an assassin of the class.</summary>
        private void Create(Avatar.EClassTypeId _type)
        {
            // The class is stored in state before the screen loads; the naming screen's
            // SetupScreen expects an AvatarKey as screen data.
            State.StateManager.Instance.AssassinCreationSelection.AvatarType = _type;
            // Loaded with the PUSH stack action and a forward transition.
            ScreenManager.ScreenSystem._instance.LoadScreenID((uint)ScreenManager.EScreenID.AssassinCreation, ScreenManager.EScreenStackAction.PUSH,
                ScreenManager.ScreenSystem.EnumValueTransitionType.FORWARD, true, new AssassinNamingScreen.AvatarKey(_type));
        }

        /// <summary>
        /// Enables or disables all four class buttons at once.
        /// </summary>
        public void EnableHandler(bool _enable)
        {
            berserkButton.isEnabled = _enable;
            shadowBladeButton.isEnabled = _enable;
            thiefButton.isEnabled = _enable;
            tricksterButton.isEnabled = _enable;
        }

        /// <summary>
        /// Hiding deactivates this object; false shows it again.
        /// </summary>
        public void HideHandler(bool _hide)
        {
            gameObject.SetActive(!_hide);
        }
    }

    public class AssassinDetailsHandler : MonoBehaviour
    {
        [SerializeField] private UIButton skillTreeButton;
        [SerializeField] private UIButton inventoryButton;
        [SerializeField] private UIButton statisticsButton;

        /// <summary>
        /// Each button loads its own screen through UIScreenManager.
        /// </summary>
        private void Awake()
        {
            EventDelegate.Add(skillTreeButton.onClick, () => ScreenManager.UIScreenManager.Instance.LoadScreen(ScreenManager.EScreenID.AssassinSkillTree));
            EventDelegate.Add(inventoryButton.onClick, () => ScreenManager.UIScreenManager.Instance.LoadScreen(ScreenManager.EScreenID.AssassinInventory));
            EventDelegate.Add(statisticsButton.onClick, () => ScreenManager.UIScreenManager.Instance.LoadScreen(ScreenManager.EScreenID.AssasinStats));
        }

        public void EnableHandler(bool _enable)
        {
            skillTreeButton.isEnabled = _enable;
            inventoryButton.isEnabled = _enable;
            statisticsButton.isEnabled = _enable;
        }

        public void HideHandler(bool _hide)
        {
            gameObject.SetActive(!_hide);
        }
    }

    public class AssassinSelectionDetails : MonoBehaviour
    {
        /// <summary>
        /// Runs after each selection change, once the panels have been updated.
        /// </summary>
        [HideInInspector] public List<EventDelegate> onSelectionChange = new List<EventDelegate>();
        [SerializeField] private GameObject ActivateSkillWheelBtn;
        [SerializeField] private AssassinCreationHandler AssassinCreation;
        [SerializeField] private AssassinDetailsHandler AssassinDetails;
        [SerializeField] private UIInteractiveAssassinContainer AssassinContainer;
        [SerializeField] private AssassinInfohandler m_AssassinInfoHandler;

        /// <summary>
        /// Found on the same object in Awake; if it is null, no activation hooks are added and the
        /// selection is never listened to.
        /// </summary>
        private Assets.Scripts.UI.ScreenManager.UIScreen m_screen;

        /// <summary>The root the screen shows (its own object).</summary>
        public GameObject CachedViewedRootTransform
        {
            get { return gameObject; }
        }

        private void Awake()
        {
            m_screen = GetComponent<Assets.Scripts.UI.ScreenManager.UIScreen>();
            if (m_screen != null)
            {
                m_screen.OnScreenActivate += OnScreenActivate;
                m_screen.OnScreenDeActivate += OnScreenDeactivate;
            }
        }

        private void OnDisable()
        { }

        /// <summary>
        /// Unhooks the screen events and the selection listener, so a destroyed screen no longer
        /// receives changes.
        /// </summary>
        private void OnDestroy()
        {
            if (m_screen != null)
            {
                m_screen.OnScreenActivate -= OnScreenActivate;
                m_screen.OnScreenDeActivate -= OnScreenDeactivate;
            }
            DisableEventHandlers();
        }

        /// <summary>
        /// Deactivation only stops listening; the panels keep their last state.
        /// </summary>
        private void DisableScreen()
        {
            DisableEventHandlers();
        }

        private void SetupScreen()
        {
            UpdatePanels();
        }

        /// <summary>A selected assassin shows its details (skill tree, inventory, statistics); the free slot the classes to create one of.</summary>
        private void UpdatePanels()
        {
            string id = State.StateManager.Instance.AssassinSelection.AssassinId;
            // Counts as selected only when the state's id is non-empty and matches an assassin id
            // in the loaded profile; an id missing from the profile counts as a free slot.
            bool selected = !string.IsNullOrEmpty(id) && State.ProfileManager.ProfileManager.Instance.UserProfile.assassins.assassins.Exists(_a => _a.id == id);
            // Exactly one of the two handlers is shown, and the class buttons are enabled only for
            // a free slot.
            AssassinDetails.HideHandler(!selected);
            AssassinCreation.HideHandler(selected);
            AssassinCreation.EnableHandler(!selected);
            // The skill wheel button is optional, and is shown only for a selected assassin.
            if (ActivateSkillWheelBtn != null)
            {
                ActivateSkillWheelBtn.SetActive(selected);
            }
        }

        private void EnableEventHandlers()
        {
            // Added on activation and removed on deactivation and on destroy, giving one listener
            // per active period.
            EventDelegate.Add(State.StateManager.Instance.AssassinSelection.onSelectionChange, OnSelectionChange);
        }

        private void DisableEventHandlers()
        {
            EventDelegate.Remove(State.StateManager.Instance.AssassinSelection.onSelectionChange, OnSelectionChange);
        }

        private void OnSelectionChange()
        {
            UpdatePanels();
            EventDelegate.Execute(onSelectionChange);
        }

        /// <summary>
        /// Starts listening, then builds the panels from the current selection.
        /// </summary>
        private void OnScreenActivate()
        {
            EnableEventHandlers();
            SetupScreen();
        }

        private void OnScreenDeactivate()
        {
            DisableScreen();
        }
    }
}
