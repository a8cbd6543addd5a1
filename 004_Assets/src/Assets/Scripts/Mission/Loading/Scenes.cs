/*
 * Keeps scene names as compile-time string constants. Because they are const, the compiler copies
 * each value into every caller. Changing a value therefore means rebuilding the code that uses it.
 * Each value is a scene name string, and some values differ from their field names.
 */
namespace Assets.Scripts.Mission.Loading
{
	public static class Scenes
	{
        /// <summary>
        /// The main scene's value is Startup; the field name does not repeat it.
        /// </summary>
        public const string MainSceneName = "Startup";
        public const string EmptySceneName = "Empty";

        // UI Scenes
        public const string UIAnimusSceneName = "UI";
        public const string UISharedSceneName = "UIShared";
        public const string UIDownloadScreen = "UIDownloadScreen";
        public const string UIInGameSceneName = "UIInGame";
        
        // Assassin
        public const string UIAssassinsSelection = "UIAssassinsSelectionScreen";
        public const string UIAssassinsNaming = "UIAssassinsNamingScreen";
        public const string UIAssassinsSkillTree = "UIAssassinsSkillTreeScreen";
        public const string UIAssassinsInventory = "UIAssassinsInventoryScreen";
        public const string UIAssassinsStatistics = "UIAssassinsStatisticsScreen";
        /// <summary>
        /// The value spells Assassin in the singular, unlike the other assassin screens.
        /// </summary>
        public const string UIAssassinsSkillWheel = "UIAssassinSkillWheelScreen";
        public const string UIDecryptionScreen = "UIDecryptionScreen";
        public const string UICodex = "UICodexScreen";

        // Social
        public const string UISocial = "UISocialScreen";
        public const string UIFriendsList = "UIFriendsListScreen";

        // Shop
        public const string UIShop = "UIShopScreen";

        // Mission Selection
        public const string UIMissionsLoadout = "UIMissionsLoadoutScreen";
        public const string UIMissionsHireling = "UIMissionsHirelingScreen";
        public const string UIMissionsSelection = "UIMissionsSelectionScreen";
        public const string UIMissionsLocation = "UIMissionsLocationScreen";
        public const string UIMissionsGlobeScreen = "UIMissionsGlobeScreen";

        // Option
        public const string UIOptions = "UIOptionsScreen";
        /// <summary>
        /// In this option group, field names ending in Menu or Screen map to values ending in
        /// OptionsScreen. The exception is UIGeneralSettingsMenu, whose value equals its field
        /// name.
        /// </summary>
        public const string UISoundMenu = "UISoundOptionsScreen";
        public const string UIControlsMenu = "UIControlsOptionsScreen";
        public const string UIGeneralSettingsMenu = "UIGeneralSettingsMenu";
        public const string UISupportScreen = "UISupportOptionsScreen";

        // Mail
        public const string UIMailScreen = "UIMailScreen";

        // NewsFeed
        public const string UINewsFeedScreen = "UINewsFeedScreen";

        // End Result Screen
        public const string UIEndResult = "UIEndResultScreen";

        // Disclaimer Screen
        public const string UIEula = "UIEula";
        public const string UIAccountCreation = "UIAccountCreation";
        public const string UIWelcomeScreen = "UIWelcomeScreen";
	}
}
