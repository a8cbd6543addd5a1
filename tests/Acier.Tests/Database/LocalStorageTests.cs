/*
 * Checks that LocalStorage keeps codex unlocks, codex read flags, new-item seen flags and
 * achievements in PlayerPrefs across a shutdown and reload. Events are raised only for entries it
 * does not already hold. Clear throws on a stored version it refuses. Each test points PlayerPrefs
 * at a fresh temporary file and calls Shutdown, so the next Instance is built from that file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Database;
using Database;
using UnityEngine;
using Xunit;

namespace Acier.Tests.Database
{
    [Collection("PlayerPrefs")]
    public class LocalStorageTests
    {
        [Fact]
        public void CodexAchievementAndNewItemFlagsSurviveAReloadOfThePlayerPrefs()
        {
            string file = Path.Combine(Path.GetTempPath(), "acier-localstorage-" + Guid.NewGuid() + ".json");
            PlayerPrefs.FilePath = file;
            LocalStorage.Shutdown();
            // An achievement is written straight into the prefs before the instance exists, to
            // show that the storage leaves it as it was.
            PlayerPrefs.SetString("achievements", "{\"ACH_FIRST_KILL\":\"unlocked\"}");
            LocalStorage storage = LocalStorage.Instance;
            storage.BuildIndex();
            storage.UnlockCodexEntry("codex_florence");
            storage.UnlockCodexEntry("codex_venice");
            storage.SetCodexEntryReadFlag(new GameID("codex_florence"));
            storage.AddNewItem("item_sword");
            storage.AddNewItem("item_bow");
            // Only the sword is marked seen; the bow stays unseen.
            storage.SetItemSeen("item_sword");
            LocalStorage.Shutdown();

            PlayerPrefs.FilePath = file;
            storage = LocalStorage.Instance;
            storage.BuildIndex();
            List<string> events = new List<string>();
            // The callbacks are hooked after the reload, so only the calls below can add to
            // events.
            storage.OnCodexEntryUnlocked = _id => events.Add("unlocked " + _id.GuidString);
            storage.OnItemReceived = _id => events.Add("received " + _id.GuidString);
            storage.UnlockCodexEntry("codex_florence");
            storage.AddNewItem("item_bow");
            // RemoveSeenItems drops the sword, which was seen before the shutdown. Adding it again
            // therefore raises OnItemReceived, while the bow, still held, raises nothing. Likewise
            // florence, already unlocked, raises nothing, and rome does.
            storage.RemoveSeenItems();
            storage.AddNewItem("item_sword");
            storage.UnlockCodexEntry("codex_rome");
            LocalStorage.Shutdown();

            Assert.Equal(new[] { "received item_sword", "unlocked codex_rome" }, events);
            PlayerPrefs.FilePath = file;
            // The florence read flag survived the reload, and rome follows venice. The re-added
            // sword is stored unseen.
            Assert.Equal("{\"codex_florence\":{\"read\":true},\"codex_venice\":{\"read\":false},\"codex_rome\":{\"read\":false}}", PlayerPrefs.GetString("codex"));
            Assert.Equal("{\"item_sword\":{\"seen\":false},\"item_bow\":{\"seen\":false}}", PlayerPrefs.GetString("items"));
            Assert.Equal("{\"ACH_FIRST_KILL\":\"unlocked\"}", PlayerPrefs.GetString("achievements"));
            File.Delete(file);
        }

        [Fact]
        public void ClearRefusesAStorageWrittenByAnotherVersion()
        {
            string file = Path.Combine(Path.GetTempPath(), "acier-localstorage-" + Guid.NewGuid() + ".json");
            PlayerPrefs.FilePath = file;
            LocalStorage.Shutdown();
            // Version 2 is written before any instance exists. Clear must throw with the message
            // IncompatibleVersions and leave the codex key in place.
            PlayerPrefs.SetInt("version", 2);
            PlayerPrefs.SetString("codex", "{}");

            Exception error = Assert.Throws<Exception>(() => LocalStorage.Instance.Clear());

            Assert.Equal("IncompatibleVersions", error.Message);
            Assert.True(PlayerPrefs.HasKey("codex"));
            LocalStorage.Shutdown();
            File.Delete(file);
        }
    }
}
