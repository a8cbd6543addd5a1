/*
 * Checks how LocalizationManager picks, loads and switches its language. A language kept in
 * PlayerPrefs under LOC_LANGUAGE comes first; otherwise the device's system language is taken. A
 * language without texts gives English. A string missing in the chosen language comes from
 * English, and an id with no text anywhere shows as its number in brackets. Loading spans frames,
 * so each check runs two frames after creating the manager or setting Language.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Localization
{
    [Collection("PlayerPrefs")]
    public class LocalizationManagerTests : IDisposable
    {
        private readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-loc-" + Guid.NewGuid() + ".json");

        public LocalizationManagerTests()
        {
            // Walks up from the test binaries to the folder holding Acier.sln, so the Resources
            // path below is built from the repository root.
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            PlayerLoop.Reset();
            PlayerPrefs.FilePath = m_prefs;
            UnityEngine.Resources.RootPath = Path.Combine(dir.FullName, "004_Assets", "src", "Resources");
            // Clears the static change listeners so one test's delegates do not count another
            // test's changes.
            LocalizationManager.onLanguageChange = null;
        }

        public void Dispose()
        {
            PlayerLoop.Reset();
            File.Delete(m_prefs);
        }

        [Fact]
        public void TheKeptLanguageIsLoadedSwitchedAndFallsBackToEnglish()
        {
            PlayerPrefs.SetInt("LOC_LANGUAGE", (int)ELanguages.de_DE);
            int changes = 0;
            LocalizationManager.onLanguageChange = new List<EventDelegate> { new EventDelegate(() => ++changes) };

            LocalizationManager manager = LocalizationManager.Instance;
            PlayerLoop.RunFrames(2);

            Assert.Equal(ELanguages.de_DE, manager.Language);
            Assert.Equal("Stufe", manager.GetLocalizedString(452));
            // 1139 comes back in English, so the German texts lack it; 9999 has no text anywhere
            // and shows as [9999].
            Assert.Equal("Skill points", manager.GetLocalizedString(1139));
            Assert.Equal("[9999]", manager.GetLocalizedString(9999));
            // The listener is expected to have run twice by the end of those two frames.
            Assert.Equal(2, changes);

            manager.Language = ELanguages.fr_FR;
            PlayerLoop.RunFrames(2);

            // Both the StringId helper and the string-form id "1062" resolve through the French
            // texts once the switch has loaded.
            Assert.Equal("Niveau", new StringId(452).GetLocalizedString());
            Assert.Equal("Vous n'avez pas encore d'amis", manager.GetLocalizedString(new StringId("1062")));
            Assert.Equal("Skill points", manager.GetLocalizedString(1139));
            // Setting Language also keeps the choice under LOC_LANGUAGE.
            Assert.Equal((int)ELanguages.fr_FR, PlayerPrefs.GetInt("LOC_LANGUAGE"));
        }

        [Fact]
        public void WithoutAKeptLanguageTheDevicesIsTakenAndOneWithoutTextsIsEnglish()
        {
            // The fresh prefs file keeps no language, so the Japanese device language is taken and
            // kept. The system language is set back to English right after, for the tests that
            // follow.
            Application.systemLanguage = SystemLanguage.Japanese;
            LocalizationManager manager = LocalizationManager.Instance;
            PlayerLoop.RunFrames(2);
            Application.systemLanguage = SystemLanguage.English;

            Assert.Equal(ELanguages.ja_JP, manager.Language);
            Assert.Equal("レベル", manager.GetLocalizedString(452));
            Assert.Equal((int)ELanguages.ja_JP, PlayerPrefs.GetInt("LOC_LANGUAGE"));

            // A language value with no texts, here 42 cast to ELanguages, falls back to en_US.
            manager.Language = (ELanguages)42;
            PlayerLoop.RunFrames(2);

            Assert.Equal(ELanguages.en_US, manager.Language);
            Assert.Equal("Level", manager.GetLocalizedString(452));
        }
    }
}
