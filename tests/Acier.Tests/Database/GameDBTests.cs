/*
 * Builds GameDB instances from the repository's Resources/Database folder, or from a temporary
 * folder holding a single database file. The tests check which entries each quality level exposes,
 * how a GameDefinition reads its enemy settings, and that an entry without a GameID is refused.
 * DatabaseDir finds the repository root by walking up to Acier.sln. WithDatabase writes one file
 * into a fresh temp folder and deletes that folder after the test.
 */
using System;
using System.IO;
using AssetBundleData;
using Assets.Scripts.Database;
using Assets.Scripts.Mission.Definitions;
using Database;
using Xunit;

namespace Acier.Tests.Database
{
    public class GameDBTests
    {
        private static string DatabaseDir()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            // Returned with a trailing separator, the same form WithDatabase builds and passes to
            // GameDB.
            return Path.Combine(dir.FullName, "004_Assets", "src", "Resources", "Database") + Path.DirectorySeparatorChar;
        }

        [Fact]
        public void TheHighQualityDatabaseFindsItsEntriesByGameID()
        {
            GameDB db = new GameDB(DatabaseDir(), AssetBundleInfo.EQuality.High);

            // At High quality GetEntry finds entries by GameID across the database and returns
            // null for an unknown id, yet no ColorDef sub-database exists.
            DBEntry ipad = db.GetEntry(new GameID("quality_ipad"));
            Assert.IsType<QualityDefinition>(ipad);
            Assert.True(ipad.GameID == new GameID("quality_ipad"));
            Assert.IsType<TranslationsDef>(db.GetEntry(new GameID("translations")));
            Assert.Single(((AudioMixingGroupDef)db.GetEntry(new GameID("sfx_music"))).DuckingInfos);
            Assert.Null(db.GetEntry(new GameID("no_such_entry")));
            Assert.Null(db.GetSubDB(typeof(ColorDef)));
        }

        [Fact]
        public void TheLowerQualityDatabaseKeepsOnlyTheEntriesOfItsSubDatabases()
        {
            // At Low quality it is the other way round: ColorDef has a sub-database named
            // ColorDefinition, a lookup there for another class's id returns null, and the quality
            // entries are absent.
            GameDB db = new GameDB(DatabaseDir(), AssetBundleInfo.EQuality.Low);

            GameDB.SubDB colors = db.GetSubDB(typeof(ColorDef));
            Assert.Equal("ColorDefinition", colors.Name);
            Assert.IsType<ColorDef>(colors.Get(new GameID("color_white")));
            Assert.Null(colors.Get(new GameID("button_play")));
            Assert.Single(((AudioMixingGroupDef)db.GetSubDB(typeof(AudioMixingGroupDef)).Get(new GameID("sfx_music"))).DuckingInfos);
            Assert.IsType<SplashScreenDef>(db.GetEntry(new GameID("splash_main")));
            Assert.Null(db.GetSubDB(typeof(QualityDefinition)));
            Assert.Null(db.GetEntry(new GameID("quality_iphone")));
        }

        /// <summary>Runs the test on a folder that holds only the given database file.</summary>
        private static void WithDatabase(string _file, string _xml, Action<string> _test)
        {
            // A GUID in the folder name keeps repeated or parallel runs apart; the finally deletes
            // the folder even when the test throws.
            string dir = Path.Combine(Path.GetTempPath(), "acier-db-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + _file, _xml);
            try
            {
                _test(dir);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheGameDefinitionReadsItsEnemySettings()
        {
            // The texts 1.5 and 90 are read into the float properties EnemyChaseSpeedFactor and
            // EnemySearchSweepAngle.
            WithDatabase("core.database", "<Database><Entry Class=\"GameDefinition\" GameID=\"game\"><Status>Production</Status><Name>Game</Name><Enemy_ChaseSpeedFactor>1.5</Enemy_ChaseSpeedFactor><Enemy_SearchSweepAngle>90</Enemy_SearchSweepAngle></Entry></Database>", _dir =>
            {
                GameData.GameDefinition game = new GameDB(_dir, AssetBundleInfo.EQuality.High).GetDef<GameData.GameDefinition>(new GameID("game"));
                Assert.Equal(1.5f, game.EnemyChaseSpeedFactor);
                Assert.Equal(90f, game.EnemySearchSweepAngle);
            });
        }

        [Fact]
        public void AnEntryWithoutGameIDIsRefused()
        {
            // The ColorDef entry has no GameID attribute, and the constructor itself throws, so no
            // database is returned.
            WithDatabase("lod.database", "<Database><Entry Class=\"ColorDef\"><Status>Production</Status></Entry></Database>", _dir =>
                Assert.Throws<UnsupportedModuleException>(() => new GameDB(_dir, AssetBundleInfo.EQuality.Medium)));
        }
    }
}
