/*
 * Database entry for an achievement category, registered under the name given to the Database
 * attribute. It has a LocaKey for its name and an override of Serialize.
 */
using AssetBundleData;
using Database;
using SharedBaseLib;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Database
{
    [global::Database.Database("AchievementCategoryDefinition")]
    public class AchievementCategoryDefinition : DBEntry
    {
    #region Variables

    #endregion

        public AchievementCategoryDefinition(AssetBundleInfo _assetBundleInfo)
        {
        }

        /// <summary>
        /// The private setter means only this class can change the key.
        /// </summary>
        public LocaKey NameLocaKey { get; private set; }

        public override void Serialize(DataSerializerBase _s)
        {
        }
    }
}
