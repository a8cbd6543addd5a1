/*
 * Fills the statistics screen with one tab per class stat of the selected assassin. GetValues
 * takes the id held by the state manager's AssassinSelection, finds that assassin in the user
 * profile, looks up its class in the avatar class definitions, and copies six class values into
 * m_valueDict and then into m_statList. CreateElements adds tabs for stats that have none yet, and
 * UpdateElements writes names and values into the tabs. Start runs this once, then again on each
 * AssassinSelection onSelectionChange and on each activation of the UIScreen on the same
 * GameObject; OnDestroy removes both subscriptions. Tabs are added but never destroyed here, so
 * m_statTabList keeps the largest count seen.
 */
using AcierProtocol;
using System.Collections.Generic;
using Assets.Scripts.UI.Screens.AssassinInventoryScreen;
using Assets.Scripts.UI.AssassinStatisticsScreen;
using Assets.Scripts.UI.Behaviours;
using UnityEngine;
using Assets.Scripts.Mission.UI.LogicInterface;

namespace Assets.Scripts.UI.AssassinStatisticsScreen {
	public class StatisticsData : MonoBehaviour {
		[SerializeField] AssassinInfohandler m_assassinInfohandler = null;

		[SerializeField] GenericStatisticsTab m_tabPrefab = null;
		[SerializeField] UITable m_primaryStatsContainer = null;
		[SerializeField] UITable m_secondaryStatsContainer = null;

		[SerializeField] UIAssassinSelectionHelper m_assassinSelectionHelper = null;



		/// <summary>
		/// One stat row. GetValues sets statTextureIdentifier and name both to the enum member's
		/// name and value to the float's ToString text, and leaves description null.
		/// </summary>
		public struct genericStat {
			public string statTextureIdentifier;

			public string name;
			public string description;
			public string value;

			public bool primary;
		}

		readonly List<genericStat> m_statList = new List<genericStat>();

		readonly List<GenericStatisticsTab> m_statTabList = new List<GenericStatisticsTab>();

		/// <summary>
		/// Cleared and refilled on every GetValues call; its enumeration order becomes the order of
		/// m_statList and so of the tabs.
		/// </summary>
		readonly Dictionary<EAssassinStat, float>	m_valueDict = new Dictionary<EAssassinStat, float>();

		void OnDestroy() {
			EventDelegate.Remove(State.StateManager.Instance.AssassinSelection.onSelectionChange, UpdateDataOnAssassinChange);
			ScreenManager.UIScreen screen = GetComponent<ScreenManager.UIScreen>();
			if (screen != null)
				screen.OnScreenActivate -= UpdateDataOnAssassinChange;
		}

		void Start() {
			InitializeScreen();
			EventDelegate.Add(State.StateManager.Instance.AssassinSelection.onSelectionChange, UpdateDataOnAssassinChange);
			ScreenManager.UIScreen screen = GetComponent<ScreenManager.UIScreen>();
			if (screen != null)
				screen.OnScreenActivate += UpdateDataOnAssassinChange;
		}

		/// <summary>
		/// Init on the info handler runs only on this first build, not on later selection changes
		/// or activations.
		/// </summary>
		void InitializeScreen() {
			if (m_assassinInfohandler != null)
				m_assassinInfohandler.Init();
			GetValues();
			CreateElements();
		}

		/// <summary>The selected assassin's primary stats, as the statics give them for its class.</summary>
		void GetValues () {
			// Both are cleared first, so when no class is found m_statList stays empty and
			// UpdateElements hides every existing tab.
			m_valueDict.Clear();
			m_statList.Clear();
			string id = State.StateManager.Instance.AssassinSelection.AssassinId;
			Assassin assassin = State.ProfileManager.ProfileManager.Instance.UserProfile.assassins.assassins.Find(_a => _a.id == id);
			AvatarClassDefinitions statics = Database.GuiDatabaseManager.TemplateManager.AvatarDefinition;
			// Null when no profile assassin has the selected id, when the class definitions are
			// missing, or when no class has the assassin's classTypeId.
			AvatarClassDefinitions.AvatarClass avatarClass = assassin != null && statics != null ? statics.classes.Find(_c => _c.classTypeId == assassin.classTypeId) : null;
			if (avatarClass == null)
				return;
			m_valueDict[EAssassinStat.Health] = avatarClass.hitPoints;
			m_valueDict[EAssassinStat.Strength] = avatarClass.strength;
			m_valueDict[EAssassinStat.Evasion] = avatarClass.evasion;
			m_valueDict[EAssassinStat.Precision] = avatarClass.precision;
			m_valueDict[EAssassinStat.Incognito] = avatarClass.incognito;
			m_valueDict[EAssassinStat.ArmorRating] = avatarClass.armoreRating;
			foreach (KeyValuePair<EAssassinStat, float> value in m_valueDict) {
				m_statList.Add(new genericStat {
					statTextureIdentifier = value.Key.ToString(),
					name = value.Key.ToString(),
					value = value.Value.ToString(),
					primary = value.Key < EAssassinStat.PrimaryStatCount
				});
			}
		}

		/// <summary>A tab per stat (those not made yet), from the tab prefab, in the primary or the secondary table.</summary>
		void CreateElements() {
			// Starts at the existing tab count, so only missing tabs are made: with 6 stats and 6
			// tabs the loop is skipped. Tab i keeps the table chosen for stat i when it was
			// created.
			for (int i = m_statTabList.Count; i < m_statList.Count; i++) {
				genericStat stat = m_statList[i];
				UITable container = stat.primary ? m_primaryStatsContainer : m_secondaryStatsContainer;
				GenericStatisticsTab tab = NGUITools.AddChild(container.gameObject, m_tabPrefab.gameObject).GetComponent<GenericStatisticsTab>();
				tab.gameObject.SetActive(true);
				tab.name = "Stat_" + stat.name;
				m_statTabList.Add(tab);
			}
			m_primaryStatsContainer.Reposition();
			m_secondaryStatsContainer.Reposition();
			UpdateElements();
		}

		void UpdateElements() {
			for (int i = 0; i < m_statTabList.Count; i++) {
				// Tabs past the stat count are deactivated rather than removed; for example, 6
				// tabs and 0 stats hides all six.
				bool shown = i < m_statList.Count;
				m_statTabList[i].gameObject.SetActive(shown);
				if (!shown)
					continue;
				m_statTabList[i].m_statName.text = m_statList[i].name;
				m_statTabList[i].m_statValue.text = m_statList[i].value;
			}
		}

		void UpdateDataOnAssassinChange() {
			GetValues();
			CreateElements();
		}
	}
}
