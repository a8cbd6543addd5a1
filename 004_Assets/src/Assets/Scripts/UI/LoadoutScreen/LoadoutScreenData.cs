/*
 * Fills the loadout screen with the selected mission's details each time the screen activates.
 * Awake subscribes to a UIScreen on the same game object and OnDestroy unsubscribes; both do so
 * only when one exists. On activation the mission id comes from the state manager's era, location
 * and mission selection. UpdateStoryMission looks that id up by base name in the Startup object's
 * mission list and writes the name, short description and long description into the labels. The
 * serialized fields are the labels, sprites, textures and helpers assigned in the inspector.
 */
using Assets.Scripts.UI.Behaviours;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.Types;

using Database;

using UnityEngine;

namespace Assets.Scripts.UI.LoadoutScreen {
	public class LoadoutScreenData : MonoBehaviour {
        #region Unity Editor Methods

        [SerializeField]
        private UILabel m_MainGoal;

        [SerializeField]
        private UILabel m_MissionName;

        [SerializeField]
        private UILabel m_xpReward;

        [SerializeField]
        private UILabel m_softCurrencyReward;

        [SerializeField]
        private UIAlignmentBox m_xpAlignmentBox;

        [SerializeField]
        private UIAlignmentBox m_softAlignmentBox;

        [SerializeField]
        private GameObject m_Challenges;

        [SerializeField]
        private GameObject m_Requirements;

        [SerializeField]
        private UILabel m_LongDescription;

        [SerializeField]
        private UISprite m_MissionIcon;

        [SerializeField]
        private UITexture m_DistrictBanner;

        [SerializeField]
        private UISprite[] DifficultyIndicaters;

        [SerializeField]
        private UIExtendedLabel m_difficultyLabel;

        [SerializeField]
        private UIAssassinSelectionHelper m_assassinSelection;

        [SerializeField]
        private Screens.AssassinInventoryScreen.AssassinInfohandler m_AssassinInfoHandler;
        #endregion

        #region Member Vars
        private int m_numberOfChallenges;
        private int m_numberOfRequirements;
        private LoadAnimationManager m_loadAnimMgr;
        private UIScreen m_screen;
        #endregion

        #region Unity Methods

        private void Awake()
        {
            // Only the same game object is searched, not its parents. Without a UIScreen there,
            // the component never reacts to activation.
            m_screen = GetComponent<UIScreen>();
            if (m_screen != null)
            {
                m_screen.OnScreenActivate += OnScreenActivate;
                m_screen.OnScreenDeActivate += OnScreenDeActivate;
            }
		}

		/// <summary>
		/// Unsubscribing stops the screen from calling into this component after it is destroyed.
		/// </summary>
		private void OnDestroy()
        {
            if (m_screen != null)
            {
                m_screen.OnScreenActivate -= OnScreenActivate;
                m_screen.OnScreenDeActivate -= OnScreenDeActivate;
            }
		}

        /// <summary>Shows the mission selected on the mission screen.</summary>
        private void OnScreenActivate()
        {
            // Each link in the selection chain is dereferenced, so a null era, location or mission
            // selection throws a NullReferenceException here.
            UpdateStoryMission(State.StateManager.Instance.EraSelection.LocationSelection.MissionSelection.MissionID);
		}

        private void OnScreenDeActivate()
        {
		}

        private void OnAssassinChange()
        {
		}

        private void UpdateGeneratedMission(UIMissionId _id)
        {
		}

        private void UpdateGeneratedMissionRewards(AcierProtocol.Mission _mission)
        {
		}

        private void UpdateStoryMission( UIMissionId _id )
        {
            // FindObjectOfType searches the loaded scene again on every activation.
            Startup startup = FindObjectOfType<Startup>();
            // The mission is matched by its BaseName against the id's Value. Find returns the
            // first match or null.
            FensaZa.Provider.MissionList.MissionDescExt mission = startup != null && _id != null && startup.Missions != null
                ? startup.Missions.Entries.Find(_m => _m.BaseName == _id.Value)
                : null;
            if (mission == null)
            {
                // When there is no Startup, id, mission list or match, the labels keep whatever
                // they showed before.
                return;
            }
            // All three labels must be assigned in the inspector, or these lines throw.
            m_MissionName.text = mission.Name;
            m_MainGoal.text = mission.ShortDescription;
            m_LongDescription.text = mission.Description;
		}

        private void UpdateChallengesAndRequirements()
        {
		}
        #endregion
    }
}
