/*
 * Database entry for an achievement, registered under the name given to the Database attribute. It
 * has LocaKeys for its name and description, both settable only inside the class, and an override
 * of Serialize.
 */
using AssetBundleData;
using Database;
using SharedBaseLib;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Database
{
    [global::Database.Database("AchievementDefinition")]
    public class AchievementDefinition : DBEntry
    {
    #region Variables

    #endregion

        public AchievementDefinition(AssetBundleInfo _assetBundleInfo)
        {
        }

        public LocaKey NameLocaKey { get; private set; }

        public LocaKey DescriptionLocaKey { get; private set; }

        public override void Serialize(DataSerializerBase _s)
        {
        }
    }
}
