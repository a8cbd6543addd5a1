using Assets.Scripts.Mission.Logic.Items;
using Assets.Scripts.Mission.Logic.Stats;
using Database;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// Reads the database ids that the stats of items and attachments hold.
    /// </summary>
    public static class ItemStatsExtensions
    {
        /// <summary>
        /// The id the stat holds: an item's own id for Attachment_ItemGameID, else the id written as the stat's text; false when there is none.
        /// </summary>
        public static bool TryGetRead(this IReadonlyStatValueCollection _stats, StatTypes.EStatType _statType, out GameID _gameID)
        {
            ItemStatValueCollection itemStats = _stats as ItemStatValueCollection;
            // Item collections keep their own game id outside the stats, so the attachment's id is
            // the item's.
            if (itemStats != null && _statType == StatTypes.EStatType.Attachment_ItemGameID)
            {
                _gameID = itemStats.ItemGameID;
                return !_gameID.IsNull;
            }
            // A null collection, or one lacking the stat, gives false.
            if (_stats != null && _stats.HasStat(_statType))
            {
                string guid = _stats.Get_String(_statType);
                // A null or empty text maps to the null id, so false is returned rather than an id
                // built from nothing.
                _gameID = string.IsNullOrEmpty(guid) ? GameID.Null : new GameID(guid);
                return !_gameID.IsNull;
            }
            _gameID = GameID.Null;
            return false;
        }
    }
}
