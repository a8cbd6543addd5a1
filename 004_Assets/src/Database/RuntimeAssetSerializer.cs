/*
 * Writes and reads the runtime asset files that pair asset bundle descriptions with database
 * entries, in XML or binary through the shared data serializers. Every file starts with
 * SerializeHeader. WriteRuntimeAssetDictionary then writes the AssetBundleList and RuntimeAsset
 * sections in that order, and ReadRuntimeAssetDictionaryFromStream reads them in the same order.
 * The ReadRuntimeAssetFrom methods load a single XML file, either just its bundle availability or
 * its database entries. WriteDatabaseRuntimeAssets writes entries without bundle data. Each file
 * reader loads the whole file into a read-only memory stream before parsing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using UDebug = UnityEngine.Debug;
using UObject = UnityEngine.Object;

using SharedBaseLib;
using SharedBaseLib.Utils;
using SharedBaseLib.Serialization;
using SharedBaseLib.Core;

using BinaryDataSerializer = SharedBaseLib.Serialization.BinaryDataSerializer;

using UnityEngine;

using FensaZa.AssetBundles;
using FensaZa.Deployment;

using AssetBundleData;

namespace Database {
    public class RuntimeAssetSerializer {
        public enum SerializationFormat {
            kFormat_Xml,
            kFormat_Binary
        }

       #region Constants
        private const int kCurrentVersion = 1;

        private const string kIdentifier = "Identifier";
        private const string kIdentifierValue = "ACIDRAD";

        private const string kRuntimeAssetList = "RuntimeAssetList";
        private const string kRuntimeAsset = "RuntimeAsset";
        private const string kAssetBundleList = "AssetBundleList";

        private const string kRoot = "root";

        private const string kHeader = "Header";
        private const string kBuildTarget = "BuildTarget";
        private const string kBundleID = "BundleId";
        private const string kType = "Type";
        private const string kVersion = "Version";
        private const string kAssetBundleAvailable = "AssetBundleAvailable";
        private const string kVariations = "Variations";
        #endregion

        #region Serialize
        /// <summary>
        /// Serves both directions. The identifier is handled by one call either way, while the
        /// DataVersion parameter and the build target are only written. On read, the version is
        /// just logged.
        /// </summary>
        private static void SerializeHeader(DataSerializerBase _s, string _buildTarget = null) {
            _s.Serialize(kIdentifierValue, kIdentifier);

           if(_s.IsReader) {
               uint version = _s.OptParam("DataVersion", 0U);
               Debug.Log("Serialized RuntimeAssetDictionary DataVersion: " + version);
           }
           else {
               _s.SetParam("DataVersion", kCurrentVersion);
               _s.Serialize(_buildTarget, kBuildTarget);
           }
        }

        public static void WriteRuntimeAssetDictionary(string _filename, string _buildTarget, MultiMap<int, AssetBundleInfo> _assetBundleInfos,
                            Dictionary<DBEntry, int> _runtimeAssetsEntries, SerializationFormat _format) {
            OutputDataSerializerBase serializer;

            // FileMode.Create replaces any existing file with that name.
            FileMode mode = FileMode.Create;
            
            System.IO.FileStream output = new FileStream(_filename, mode, FileAccess.Write);
            
            switch (_format) {
                case SerializationFormat.kFormat_Xml:
                    serializer = new XmlDataSerializer(output, "root");
                    break;

                case SerializationFormat.kFormat_Binary:
                    serializer = new BinaryDataSerializer(output);
                    break;

                // An unknown format logs an error and returns before anything is written.
                default:
                    Debug.LogError("Runtime asset data serializer Format unknown : " + _format);
                    return;
            }
            
            SerializeHeader(serializer, _buildTarget);

            WriteAssetBundleInfos(_assetBundleInfos, serializer);

            WriteRuntimeAssetEntries(_runtimeAssetsEntries, serializer);

            output.Close();
        }

        private static void WriteAssetBundleInfos(MultiMap<int, AssetBundleInfo> _assetBundleInfos, DataSerializerBase _s) {
            _s.SerializeEnter(kAssetBundleList);
            {
                // Looks up each quality index from 0 to the client count minus one. The MultiMap
                // indexer gives an empty set for a quality that has no bundles.
                for(int quality = 0; quality < GameDatabase.Instance.GetNumberOfClients(); ++quality) {
                    foreach(AssetBundleInfo assetBundleInfo in _assetBundleInfos[quality]) {
                        if(assetBundleInfo == null) {
                            continue;
                        }
                        // Skips bundles whose id differs from originalBundleID, as well as bundles
                        // that have not been built.
                        if(assetBundleInfo.bundleID != assetBundleInfo.originalBundleID) {
                            continue;
                        }
                        if(!assetBundleInfo.HasBeenBuilt()) {
                            continue;
                        }
                        // An empty version is logged as an error, but the bundle is still written.
                        if(assetBundleInfo.versions[0] == "") {
                            Utils.LogMessage("AssetWriter", SeverityType.Error, "Cannot write version string for " + assetBundleInfo.bundleIDName);
                        }

                        // A true result from SerializeEnter skips this bundle without a matching
                        // SerializeExit.
                        if(_s.SerializeEnter(kAssetBundleList + assetBundleInfo.bundleID)) {
                            continue;
                        }
                        
                        // The mask goes into the Header section and the rest under root, which is
                        // where ReadAssetBundleInfos looks for them.
                        _s.Serialize(assetBundleInfo.sha1StrippingMask, kHeader, "Mask");

                        _s.Serialize(assetBundleInfo.bundleID, kRoot, kBundleID);
                        _s.Serialize(assetBundleInfo.bundleIDName, kRoot, kType);
                        _s.Serialize(assetBundleInfo.maxVar, kRoot, kVariations);
                        _s.Serialize(assetBundleInfo.versions[0], kRoot, kVersion);
                        
                        // Fill in bundle availability for all clients.
                        for(int i = 0; i < GameDatabase.Instance.GetNumberOfClients(); ++i) {
                            // Writes one flag per client quality, "1" or "0", under a key made
                            // from the enum name, for example AssetBundleAvailableHigh for
                            // EQuality.High.
                            _s.Serialize(assetBundleInfo.IsAvailable((AssetBundleInfo.EQuality)i) ? "1" : "0", kRoot, kAssetBundleAvailable + ((AssetBundleInfo.EQuality)i).ToString());
                        }

                        _s.SerializeExit(kAssetBundleList + assetBundleInfo.bundleID);
                    }
                }
            }
            _s.SerializeExit(kAssetBundleList);
        }

        private static void WriteRuntimeAssetEntries(Dictionary<DBEntry, int> _runtimeAssetsEntries, DataSerializerBase _s) {
            _s.SerializeEnter(kRuntimeAsset);
            {
                // The count sits on the section, and each entry goes into a numbered section:
                // RuntimeAsset0, RuntimeAsset1 and so on. Only the dictionary keys are written;
                // the int values play no part.
                _s.SetParam("Count", (uint)_runtimeAssetsEntries.Count);

                int i = 0;
                foreach(DBEntry dbEntry in _runtimeAssetsEntries.Keys) {
                    _s.SerializeEnter(kRuntimeAsset + i);
                    dbEntry.Serialize(_s);
                    _s.SerializeExit(kRuntimeAsset + i);

                    ++i;
                }
            }
            _s.SerializeExit(kRuntimeAsset);
        }

        #endregion

        #region Deserialize
        public static void ReadRuntimeAssetDictionaryFromFile(string _filename, BBDictionary<int, AssetBundleInfo> _assetBundleInfos,
                                    AssetBundleInfo.EQuality _quality,
                                    BBDictionary<GameID, DBEntry> _dbEntries, SerializationFormat _format) {
            
            byte[] bytes = System.IO.File.ReadAllBytes(_filename);

            var stream = new MemoryStream(bytes, false);

            ReadRuntimeAssetDictionaryFromStream(stream, _assetBundleInfos, _quality, _dbEntries, _format);
        }

        private static void ReadRuntimeAssetDictionaryFromStream(Stream _stream, BBDictionary<int, AssetBundleInfo> _assetBundleInfos,
                                    AssetBundleInfo.EQuality _quality,
                                    BBDictionary<GameID, DBEntry> _dbEntries, SerializationFormat _format) {
            InputDataSerializerBase serializer;
            switch (_format) {

                case SerializationFormat.kFormat_Xml:
                    serializer = new XmlDataSerializer(_stream);
                    break;

                case SerializationFormat.kFormat_Binary:
                    serializer = new BinaryDataSerializer(_stream);
                    break;

                default:
                    Debug.LogError("Runtime asset data serializer Format unknown : " + _format);
                    return;
            }

            // Existing bundle infos are dropped first, so the dictionary ends up holding only this
            // file's bundles.
            _assetBundleInfos.Clear();

            SerializeHeader(serializer);

            ReadAssetBundleInfos(serializer, _assetBundleInfos, _quality);
            ReadRuntimeAssetEntries(serializer, _assetBundleInfos, _dbEntries);
        }

        private static void ReadRuntimeAssetEntries(DataSerializerBase _s, BBDictionary<int, AssetBundleInfo> _assetBundleInfos, BBDictionary<GameID, DBEntry> _dbEntries) {
        }

        private static void ReadAssetBundleInfos(DataSerializerBase _s, BBDictionary<int, AssetBundleInfo> _assetBundleInfos, AssetBundleInfo.EQuality _quality) {
            _s.SerializeEnter(kAssetBundleList);
            {
                // Enumerating child sections needs the XML serializer, so this cast requires _s to
                // be an XmlDataSerializer.
                XmlDataSerializer.ChildEnumerator enumerator = new XmlDataSerializer.ChildEnumerator((XmlDataSerializer)_s);

                while(enumerator.MoveNext()) {
                    _s.SerializeEnter(kAssetBundleList + enumerator.Current);

                    _s.SerializeEnter(kHeader);
                    uint xor4Mask = 0;
                    xor4Mask = _s.Deserialize(xor4Mask, "Mask");
                    _s.SerializeExit(kHeader);

                    AssetBundleInfo assetBundleInfo = new AssetBundleInfo();
                    // The root fields are read by path here. The root section is then entered for
                    // the availability flags.
                    assetBundleInfo.bundleID = _s.Deserialize(0, kRoot, kBundleID);
                    assetBundleInfo.bundleIDName = _s.Deserialize("", kRoot, kType);
                    assetBundleInfo.maxVar = _s.Deserialize(0U, kRoot, kVariations);

                    string version = _s.Deserialize("", kRoot, kVersion);

                    _s.SerializeEnter(kRoot);
                    // Fill in bundle availability for all clients.
                    for(int i = 0; i < GameDatabase.Instance.GetNumberOfClients(); ++i) {
                        // A missing flag defaults to "1", so the bundle counts as available for
                        // that quality.
                        assetBundleInfo.SetAvailable((AssetBundleInfo.EQuality)i, _s.Deserialize("1", kAssetBundleAvailable + ((AssetBundleInfo.EQuality)i).ToString()) == "1");
                    }
                    _s.SerializeExit(kRoot);
                    // The file carries one version string, and it is copied into every slot of
                    // versions.
                    for (int i = 0; i < assetBundleInfo.versions.Length; ++i) {
                        assetBundleInfo.versions[i] = version;
                    }

                    assetBundleInfo.sha1StrippingMask = xor4Mask;

                    // Keyed by bundle id, so a later section with the same id replaces an earlier
                    // one.
                    _assetBundleInfos[assetBundleInfo.bundleID] = assetBundleInfo;
                    // A bundle that is unavailable for the selected quality is still kept. The
                    // warning lists only the bundles read so far, and then an error is logged.
                    if(!assetBundleInfo.IsAvailable(_quality)) {
                        Utils.LogWarning("Available asset bundles for quality (" + _quality + ") :");
                        foreach(AssetBundleInfo info in _assetBundleInfos.Values) {
                            Utils.LogWarning("=>" + info);
                        }
                        Utils.LogMessage("serializer", SeverityType.Error, "Bundle not available for selected quality (" + _quality + ")");
                    }

                    _s.SerializeExit(kAssetBundleList + enumerator.Current);
                }
            }
            _s.SerializeExit(kAssetBundleList);
        }

        /// <summary>
        /// Handles XML only and fills a single AssetBundleInfo. Each bundle section overwrites its
        /// fields, so with several sections the last one wins. Only the Medium, High and Max flags
        /// are read, under keys such as AssetBundleAvailableMedium, each defaulting to available.
        /// Version and mask are not read.
        /// </summary>
        public static void ReadRuntimeAssetFromFile(string _filename, out AssetBundleInfo _assetBundleInfo) {
            byte[] bytes = System.IO.File.ReadAllBytes(_filename);

            var stream = new MemoryStream(bytes, false);

            _assetBundleInfo = new AssetBundleInfo();

            XmlDataSerializer xmlSerializer = new XmlDataSerializer(stream);

            {
                SerializeHeader(xmlSerializer);

                // Handle AssetBundleInfo
                {
                    xmlSerializer.SerializeEnter(kAssetBundleList);
                    {
                        XmlDataSerializer.ChildEnumerator enumerator = new XmlDataSerializer.ChildEnumerator(xmlSerializer);
                        while(enumerator.MoveNext()) {
                            xmlSerializer.SerializeEnter(kAssetBundleList + enumerator.Current);
                            {
                                _assetBundleInfo.SetAvailable(AssetBundleInfo.EQuality.Medium, xmlSerializer.Deserialize("1", kRoot, kAssetBundleAvailable + AssetBundleInfo.EQuality.Medium) == "1");
                                _assetBundleInfo.SetAvailable(AssetBundleInfo.EQuality.High, xmlSerializer.Deserialize("1", kRoot, kAssetBundleAvailable + AssetBundleInfo.EQuality.High) == "1");
                                _assetBundleInfo.SetAvailable(AssetBundleInfo.EQuality.Max, xmlSerializer.Deserialize("1", kRoot, kAssetBundleAvailable + AssetBundleInfo.EQuality.Max) == "1");

                                _assetBundleInfo.bundleID = xmlSerializer.Deserialize(0, kRoot, kBundleID);
                                _assetBundleInfo.bundleIDName = xmlSerializer.Deserialize("", kRoot, kType);
                            }
                            xmlSerializer.SerializeExit(kAssetBundleList + enumerator.Current);
                        }
                    }
                    xmlSerializer.SerializeExit(kAssetBundleList);
                }
            }
        }

        public static void ReadRuntimeAssetFromStream(Stream _stream, out List<DBEntry> _dbEntries, out AssetBundleInfo _assetBundleInfo) {
            XmlDataSerializer xmlSerializer = new XmlDataSerializer(_stream);

            _assetBundleInfo = new AssetBundleInfo();
            _dbEntries = new List<DBEntry>();

            {
                // Handle Header
                {
                    SerializeHeader(xmlSerializer);
                }

                // Handle Data
                {
                    xmlSerializer.SerializeEnter(kRuntimeAsset);
                    {
                        // A missing Count reads as 0, and then no entries are read. The same new
                        // AssetBundleInfo is passed to every entry and returned, and entries for
                        // which SerializeTypeClass gives null are left out.
                        int count = (int)xmlSerializer.OptParam("Count", 0U);

                        for(int i = 0; i < count; ++i) {
                            xmlSerializer.SerializeEnter(kRuntimeAsset + i);

                            DBEntry entry = GameDatabase.SerializeTypeClass(xmlSerializer, _assetBundleInfo);

                            if(entry != null) {
                                _dbEntries.Add(entry);
                            }

                            xmlSerializer.SerializeExit(kRuntimeAsset + i);
                        }
                    }
                    xmlSerializer.SerializeExit(kRuntimeAsset);
                }
            }
        }

        public static void ReadRuntimeAssetFromString(string _content, out List<DBEntry> _dbEntries, out AssetBundleInfo _assetBundleInfo) {
            // The string is encoded as UTF-8 and then parsed as XML.
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(_content));

            ReadRuntimeAssetFromStream(stream, out _dbEntries, out _assetBundleInfo);
        }

        public static void ReadRuntimeAssetFromFile(string _filename, out List<DBEntry> _dbEntries, out AssetBundleInfo _assetBundleInfo) {
            byte[] bytes = System.IO.File.ReadAllBytes(_filename);

            var stream = new MemoryStream(bytes, false);
            ReadRuntimeAssetFromStream(stream, out _dbEntries, out _assetBundleInfo);
        }
        #endregion

        public static void WriteDatabaseRuntimeAssets(string _filename, IEnumerable<DBEntry> _dbEntries) {
            WriteDatabaseRuntimeAssetsInternal(_filename, _dbEntries);
        }
        public static void WriteDatabaseRuntimeAssetsWithAssetBundle(string _filename, IEnumerable<DBEntry> _dbEntries, AssetBundleInfo _assetBundleInfo) {
            WriteDatabaseRuntimeAssetsInternal(_filename, _dbEntries, _assetBundleInfo);
        }

        /// <summary>
        /// Writes XML only, with a header whose build target is null. Each entry goes into a
        /// RuntimeAsset section of its own inside RuntimeAssetList, with no count parameter.
        /// </summary>
        private static void WriteDatabaseRuntimeAssetsInternal(string _filename, IEnumerable<DBEntry> _dbEntries, AssetBundleInfo _assetBundleInfo = null) {
            XmlDataSerializer serializer;

            System.IO.FileStream output = new FileStream(_filename, FileMode.Create, FileAccess.Write);

            serializer = new XmlDataSerializer(output, "root");
            
            SerializeHeader(serializer);

            serializer.SerializeEnter(kRuntimeAssetList);
            foreach(DBEntry assetDef in _dbEntries) {
                serializer.SerializeEnter(kRuntimeAsset);
                assetDef.Serialize(serializer);
                serializer.SerializeExit(kRuntimeAsset);
            }
            serializer.SerializeExit(kRuntimeAssetList);
            
            output.Close();
        }
    }
}
