/*
 * Holds the static game tables the server sends, one property per table, each backed by a private
 * field. ProfileManager's GetStatics response handler copies the response's tables into the
 * instance from GuiDatabaseManager.TemplateManager. Nothing here fetches, checks or transforms a
 * value, so a table stays null until that response is handled, and each later response replaces
 * the whole set.
 */
using AcierProtocol;
using Assets.Scripts.UI.Types;

namespace Assets.Scripts.UI.State
{
    public class TemplateManager
    {
        /// <summary>
        /// Returns whatever was last stored, which is null before the statics response has been
        /// handled, so callers that read it early must cope with null.
        /// </summary>
        public AvatarClassDefinitions AvatarDefinition
        {
            get { return m_definitions; }
            set { m_definitions = value; }
        }

        public XpPerLevelTable XpPerLevelTable
        {
            get { return m_xpPerLevelTable; }
            set { m_xpPerLevelTable = value; }
        }

        /// <summary>
        /// Write-only: a table can be stored here, but this class offers no getter for it, and the
        /// same holds for every other property without a get.
        /// </summary>
        public ItemSellMapping ItemSellMapping
        {
            set { m_itemSellMapping = value; }
        }

        public LocationUnlockMappings LocationUnlockMappings
        {
            set { m_locationUnlockMappings = value; }
        }

		public ShopTable ShopTable
		{
			get { return m_InGameShopTable; }
			set { m_InGameShopTable = value; }
		}

		public TimeTable TimeTable
		{
			set { m_timeTable = value; }
		}

        public TimeToHardCurrencyMapping TimeToHardCurrencyMapping
        {
            set { m_timeToHardCurrencyMapping = value; }
        }

        /// <summary>
        /// Has the same ShopTable type as ShopTable above but keeps a separate field, filled from
        /// the response's hard-currency shop table rather than its in-game shop table.
        /// </summary>
        public ShopTable HCShopTable
        {
            get { return m_hCShopTable; }
            set { m_hCShopTable = value; }
        }

        public ItemDecryptionMapping ItemDecryptionMapping
        {
            set { m_itemDecryptionMapping = value; }
        }

        public ItemDecryptionRanges ItemDecryptionRanges
        {
            set { m_itemDecryptionRanges = value; }
        }

        public InventorySlotCostsMapping InventorySlotsCostsMapping
        {
            set { m_inventorySlotCostMapping = value; }
        }

        public Globals Globals
        {
            get { return m_globals; }
            set { m_globals = value; }
        }

        /// <summary>
        /// The statics handler in ProfileManager assigns neither this nor AchievementMapping, so
        /// that response does not fill these two fields.
        /// </summary>
        public AchievementCategoryMapping AchievementCategoryMapping
        {
            set { m_achievementCategoryMapping = value; }
        }

        public AchievementMapping AchievementMapping
        {
            set { m_achievementMapping = value; }
        }

        public LevelSliceToRewardMapping LevelSliceToRewardMapping
        {
            set { m_levelSliceToRewardMapping = value; }
        }

        /// <summary>
        /// A plain int, so it reads 0 rather than null until the statics response sets it from
        /// levelSliceWidth.
        /// </summary>
        public int LevelSliceWidth
        {
            set { m_levelSliceWidth = value; }
        }

        public StoryMissionRewardMapping StoryMissionRewardMapping
        {
            set { m_storyMissionRewardMapping = value; }
        }


        private AvatarClassDefinitions m_definitions;
        private XpPerLevelTable m_xpPerLevelTable;
        private ItemSellMapping m_itemSellMapping;
        private LocationUnlockMappings m_locationUnlockMappings;
        private TimeTable m_timeTable;
        private TimeToHardCurrencyMapping m_timeToHardCurrencyMapping;
        private ShopTable m_InGameShopTable;
        private ShopTable m_hCShopTable;
        private ItemDecryptionMapping m_itemDecryptionMapping;
        private ItemDecryptionRanges m_itemDecryptionRanges;
        private InventorySlotCostsMapping m_inventorySlotCostMapping;
        private Globals m_globals;
        private AchievementCategoryMapping m_achievementCategoryMapping;
        private AchievementMapping m_achievementMapping;
        private LevelSliceToRewardMapping m_levelSliceToRewardMapping;
        private int m_levelSliceWidth;
    	private StoryMissionRewardMapping m_storyMissionRewardMapping;
    }
}
