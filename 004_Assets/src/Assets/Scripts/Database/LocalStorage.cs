/*
 * Keeps per-player progress in Unity PlayerPrefs, with one JSON string per category: which codex
 * entries are unlocked and read, which items were received and seen, achievement strings, and
 * timestamped tracking events. BuildIndex must run first. It calls Load, which reads each key,
 * falls back to an empty dictionary when a key is missing or fails to parse, and fills the codex
 * and item indexes that the public methods then query and change. Methods that add or flag entries
 * set m_shouldSave and raise the matching delegate. Save, run from OnDestroy, rebuilds the JSON
 * from the indexes and writes only while that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedBaseLib;
using SolraDor;
using SolraDor.Utils;
using UnityEngine;

using System.Text;
using Database;

namespace Assets.Scripts.Database
{
    public class LocalStorage : Singleton<LocalStorage>
    {
        /// <summary>
        /// Every Load writes this to the version key, and Clear refuses to run when the stored
        /// value differs.
        /// </summary>
        private const int CurrentVersion = 1;

        private const string VersionKey = "version";
        private const string CodexKey = "codex";
        private const string AchievementKey = "achievements";
        private const string ItemsKey = "items";
        private const string TrackingKey = "tracking";

        public delegate void EntryRead(GameID _id);
        public EntryRead OnCodexEntryRead;

        public delegate void EntryUnlocked(GameID _id);
        public EntryUnlocked OnCodexEntryUnlocked;

        public delegate void ItemSeen(GameID _id);
        public ItemSeen OnItemSeen;

        public delegate void ItemReceived(GameID _id);
        public ItemReceived OnItemReceived;

        private static readonly string TmpFile = Application.temporaryCachePath + "/localstorage.tmp";
        private static readonly string DataFile = null;

        private Dictionary<string, object> m_data = new Dictionary<string, object>();

        /// <summary>
        /// Raw JSON dictionaries as loaded. The codex and item ones are only read once in Load to
        /// fill the indexes below, while the achievements and tracking ones stay the live data that
        /// Save writes back.
        /// </summary>
        private Dictionary<string, object> m_codexData;
        private Dictionary<string, string> m_achievementsData;
        private Dictionary<string, object> m_itemsData;
        private Dictionary<string, object> m_trackingData;

        /// <summary>
        /// Set by each method that adds or flags a codex entry or item. Save writes nothing while
        /// it is false and resets it after writing.
        /// </summary>
        private bool m_shouldSave = false;

        /// <summary>
        /// Keys are GameID objects built fresh from guid strings on every call, so lookups rely on
        /// this comparer matching equal ids rather than the same instance.
        /// </summary>
        private readonly Dictionary<GameID, CodexEntry> m_codexIndex = new Dictionary<GameID, CodexEntry>(new GameIDEqualityComparer());
        private readonly Dictionary<string, ItemEntry> m_itemIndex = new Dictionary<string, ItemEntry>();

        public bool HasBuildIndex { private set;  get; }

        /// <summary>
        /// Returns without touching anything when the version key is absent, and throws for a
        /// version other than CurrentVersion. Only the four category keys are deleted; the version
        /// key stays, and m_achievementsData and m_trackingData keep their contents in memory.
        /// </summary>
        public void Clear()
        {
            if (!PlayerPrefs.HasKey(VersionKey))
            {
                return;
            }

            var version = PlayerPrefs.GetInt(VersionKey, 0);

            if (version != CurrentVersion)
            {
                throw new Exception("IncompatibleVersions");
            }

            if(PlayerPrefs.HasKey(CodexKey))
            {
                PlayerPrefs.DeleteKey(CodexKey);

            }
            
            if(PlayerPrefs.HasKey(AchievementKey))
            {
                PlayerPrefs.DeleteKey(AchievementKey);
            }
            
            if(PlayerPrefs.HasKey(ItemsKey))
            {
                PlayerPrefs.DeleteKey(ItemsKey);
            }
            
            if(PlayerPrefs.HasKey(TrackingKey))
            {
                PlayerPrefs.DeleteKey(TrackingKey);
            }

            m_codexIndex.Clear();
            m_itemIndex.Clear();
        }

        /// <summary>
        /// An id that is already indexed is ignored and OnItemReceived does not fire. A new item
        /// starts unseen and marks the storage for saving before the delegate runs.
        /// </summary>
        public void AddNewItem(string _id)
        {
            if (m_itemIndex.ContainsKey(_id))
            {
                return;
            }

            var item = new ItemEntry(_id, false);

            m_itemIndex[_id] = item;

            m_shouldSave = true;

            if (OnItemReceived != null)
            {
                OnItemReceived(new GameID(_id));
            }
        }

        /// <summary>
        /// Follows the same rule as AddNewItem: an already unlocked guid is left as it is, so its
        /// read flag is not reset, and only a first unlock raises OnCodexEntryUnlocked.
        /// </summary>
        public void UnlockCodexEntry(string _guid)
        {
            if(m_codexIndex.ContainsKey(new GameID(_guid)))
            {
                return;
            }

            var entry = new CodexEntry(_guid, false);

            m_codexIndex[new GameID(_guid)] = entry;
           
            m_shouldSave = true;

            if (OnCodexEntryUnlocked != null)
            {
                OnCodexEntryUnlocked(new GameID(_guid));
            }
        }

        /// <summary>
        /// Does not set m_shouldSave, so the removal reaches PlayerPrefs only when a later flagged
        /// change triggers Save. RemoveAllItems and RemoveSeenItems behave the same way.
        /// </summary>
        public void RemoveItem(string _id)
        {
            if (m_itemIndex.ContainsKey(_id))
            {
                m_itemIndex.Remove(_id);
            }
        }

        public void RemoveAllItems()
        {
            m_itemIndex.Clear();
        }

        public void RemoveSeenItems()
        {
            // Keys are collected first and removed in a second pass, because the dictionary must
            // not change while foreach walks it.
            var seenItems = new List<string>();

            foreach (var itemEntry in m_itemIndex)
            {
                if (itemEntry.Value.Seen)
                {
                    seenItems.Add(itemEntry.Key);
                }
            }

            for (int i = 0; i < seenItems.Count; i++)
            {
                m_itemIndex.Remove(seenItems[i]);
            }
        }

        /// <summary>
        /// Unknown ids are ignored. For a known id the delegate fires on every call, also when
        /// _read is false or the flag already had that value.
        /// </summary>
        public void SetCodexEntryReadFlag(GameID _gameID, bool _read = true)
        {
            if (!m_codexIndex.ContainsKey(_gameID))
            {
                return;
            }
           
            m_codexIndex[_gameID].Read = _read;

            m_shouldSave = true;

            if (OnCodexEntryRead != null)
            {
                OnCodexEntryRead(_gameID);
            }
        }

        public void SetItemSeen(string _Id, bool _seen = true)
        {
            if (!m_itemIndex.ContainsKey(_Id))
            {
                return;
            }

            m_itemIndex[_Id].Seen = _seen;

            m_shouldSave = true;

            if (OnItemSeen != null)
            {
                OnItemSeen(new GameID(_Id));
            }
        }

        /// <summary>
        /// Needs Load to have run, since m_trackingData is only created there. Entries are keyed by
        /// timestamp, so a later entry with the same time replaces the earlier one: adding ("a",
        /// 1000) then ("b", 1000) leaves only "1000" mapped to "b". This does not set m_shouldSave.
        /// </summary>
        public void AddTrackingEntry(string _entryType, long _timestamp)
        {
            var trackingEntry = new TrackingEntry(_entryType, _timestamp);
            m_trackingData[trackingEntry.Timestamp.ToString()] = trackingEntry.Type;
        }

        public void ClearTrackingData()
        {
            m_trackingData.Clear();
        }

        private void Load()
        {
            m_data.Clear();

            // Stamps the current version before reading, which is what lets Clear pass its version
            // check later.
            PlayerPrefs.SetInt(VersionKey, CurrentVersion);
            
            BBLog.LogToFile("LOAD DtA", new FileLogWriter());

            try
            {
                // A missing key yields the "ERR" default, which the check below turns into an
                // empty dictionary instead of parsing it. A parse error also ends in an empty
                // dictionary.
                var jsonString = PlayerPrefs.GetString(CodexKey, "ERR");
                
                BBLog.Write("codexdata = " + jsonString, "LOAD DtA");

                m_codexData = jsonString.Contains("ERR") ? new Dictionary<string, object>() : JsonHelper.Deserialize(jsonString);
            }
            catch(Exception _e)
            {
                BBLog.Write("Codec Error: " + _e, "LOAD DtA");
                m_codexData = new Dictionary<string, object>();
            }

            try
            {
                // Missing achievements default to "{}". A value that is not a string fails the
                // cast, and the whole set falls back to empty.
                m_achievementsData = JsonHelper.Deserialize(PlayerPrefs.GetString(AchievementKey, "{}")).ToDictionary(_po => _po.Key, _po => (string)_po.Value);
            }
            catch (Exception _e)
            {
                m_achievementsData = new Dictionary<string, string>();
            }

            try
            {
                var jsonString = PlayerPrefs.GetString(ItemsKey, "ERR");
            
                BBLog.Write("itemdata = " + jsonString, "LOAD DtA");

                m_itemsData = jsonString.Contains("ERR") ? new Dictionary<string, object>() : JsonHelper.Deserialize(jsonString);
            }
            catch (Exception _e)
            {
                BBLog.Write("Items Error: " + _e, "LOAD DtA");
                m_itemsData = new Dictionary<string, object>();
            }

            try
            {
                var jsonString = PlayerPrefs.GetString(TrackingKey, "ERR");
            
                BBLog.Write("trackingdata = " + jsonString, "LOAD DtA");

                var baseData = jsonString.Contains("ERR") ? new Dictionary<string, object>() : JsonHelper.Deserialize(jsonString);
            
                // ToDictionary builds a new Dictionary<string, object> holding the same keys and
                // values.
                m_trackingData = baseData.ToDictionary(_po => _po.Key, _po => _po.Value);
            }
            catch (Exception _e)
            {
                BBLog.Write("Tracking Error: " + _e, "LOAD DtA");
                m_trackingData = new Dictionary<string, object>();
            }

            // These loops run outside the try blocks. Each codex value must be an object whose
            // "read" field is a boolean, and each item value one with a boolean "seen"; otherwise
            // a cast or key lookup throws and Load stops there.
            foreach (var entry in m_codexData)
            {
                var data = (Dictionary<string, object>)entry.Value;
                m_codexIndex[new GameID(entry.Key)] = new CodexEntry(entry.Key, (bool)data["read"]);
            }

            foreach (var item in m_itemsData)
            {
                var data = (Dictionary<string, object>)item.Value;
                m_itemIndex[item.Key] = new ItemEntry(item.Key, (bool)data["seen"]);
            }
        }

        /// <summary>
        /// HasBuildIndex becomes true only after Load returns without throwing.
        /// </summary>
        public void BuildIndex()
        {
            Load();

            HasBuildIndex = true;
        }

        /// <summary>
        /// Writes what changed when the storage is shut down.
        /// </summary>
        protected override void OnDestroy()
        {
            Save();
        }

        private void Save()
        {
            if (!m_shouldSave)
            {
                return;
            }

            // The indexes are turned back into the stored shape, which is the shape Load expects.
            // For example, a read codex entry becomes {"<guid>": {"read": true}} and an unseen
            // item becomes {"<id>": {"seen": false}}.
            var codexData = new Dictionary<string, object>();
            var achievementData = new Dictionary<string, object>();
            var itemData = new Dictionary<string, object>();
            var trackingData = new Dictionary<string, object>();

            foreach (var codexEntry in m_codexIndex)
            {
                var gameID = (GameID)codexEntry.Key;
                var heritageEntry = codexEntry.Value;

                var entry = new Dictionary<string, object>();

                entry["read"] = heritageEntry.Read;

                codexData[gameID] = entry;
            }

            foreach (var itemEntry in m_itemIndex)
            {
                var heritageEntry = itemEntry.Value;

                var entry = new Dictionary<string, object>();

                entry["seen"] = heritageEntry.Seen;

                itemData[itemEntry.Key] = entry;
            }

            foreach (var keyValuePair in m_trackingData)
            {
                trackingData[keyValuePair.Key] = keyValuePair.Value;
            }

            var jsonString = JsonHelper.Serialize(codexData);

            BBLog.Write("codex json: " + jsonString);

            PlayerPrefs.SetString(CodexKey, jsonString);
            
            jsonString = JsonHelper.Serialize(itemData);
            
            BBLog.Write("item json: " + jsonString);

            PlayerPrefs.SetString(ItemsKey, jsonString);

            jsonString = JsonHelper.Serialize(m_achievementsData);

            BBLog.Write("achievement json: " + jsonString);

            PlayerPrefs.SetString(AchievementKey, jsonString);

            jsonString = JsonHelper.Serialize(trackingData);

            BBLog.Write("tracking json: " + jsonString);

            PlayerPrefs.SetString(TrackingKey, jsonString);
            
            // PlayerPrefs.Save writes the four strings to disk; the flag is cleared only after
            // that.
            PlayerPrefs.Save();

            m_shouldSave = false;
        }

        /// <summary>
        /// One unlocked codex entry; only Read changes after creation.
        /// </summary>
        private class CodexEntry
        {
            public CodexEntry(string _guid, bool _read)
            {
                Guid = _guid;
                Read = _read;
            }

            public string Guid { private set;  get; }

            public bool Read { set;  get; }
        }

        /// <summary>
        /// One received item; only Seen changes after creation.
        /// </summary>
        private class ItemEntry
        {
            public ItemEntry(string _id, bool _seen)
            {
                Id = _id;
                Seen = _seen;
            }

            public string Id { private set; get; }

            public bool Seen { set; get; }
        }

        /// <summary>
        /// Pairs a type with its timestamp inside AddTrackingEntry. The stored form is the
        /// timestamp string mapped to the type.
        /// </summary>
        public class TrackingEntry
        {
            public TrackingEntry(string _type, long _timestamp)
            {
                Type = _type;
                Timestamp = _timestamp;
            }

            public string Type { private set; get; }

            public long Timestamp { private set; get; }
        }
    }
}
