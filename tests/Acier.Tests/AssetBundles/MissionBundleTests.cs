/*
 * Serves two zipped bundles built from the shipped mission over a local BundleServer, then checks
 * how NetworkProvider and AssetBundleManager download, cache, unload, fail and abort them. The
 * constructor reads the mission XML and takes the scene and base names from its MissionRootData
 * header. It then registers one bundle for each name, and every bundle's zip entry carries a
 * per-run token. Serve stores the zip bytes and returns an AssetBundleInfo holding their SHA-1
 * hash. Request starts a MissionData query and pumps PlayerLoop frames until its callback sees a
 * completed result, and Loaded finds a loaded bundle by the run token. Both the constructor and
 * Dispose reset PlayerLoop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Xml;
using FensaZa;
using FensaZa.AssetBundles;
using FensaZa.Communication;
using FensaZa.Provider;
using SharedBaseLib.Core;
using UnityEngine;
using SharedDataLib.Mission;
using SharedDataLib.Mission.Serialization;
using Xunit;
using AssetBundleInfo = AssetBundleData.AssetBundleInfo;

namespace Acier.Tests.AssetBundles
{
    using MissionData = FensaZa.Provider.MissionData;

    /// <summary>
    /// The shipped mission's bundles (its scene, and the mission itself) served on 127.0.0.1 and read through
    /// NetworkProvider and MissionDataProvider, with the player loop run as Unity would.
    /// </summary>
    public class MissionBundleTests : IDisposable
    {
        /// <summary>
        /// Holds the files served by name, and HitsOf gives the request counts the tests compare
        /// against; it is disposed after each test.
        /// </summary>
        readonly BundleServer m_server = new BundleServer();
        readonly string m_missionXml;
        /// <summary>
        /// A fresh 32-hex-digit token for each test instance. It is written into both bundles, so
        /// their bytes and hashes differ from those of any earlier run, and Loaded uses it to tell
        /// this run's bundles apart.
        /// </summary>
        readonly string m_run = Guid.NewGuid().ToString("N");
        readonly AssetBundleInfo m_sceneBundle;
        readonly AssetBundleInfo m_missionBundle;

        public MissionBundleTests()
        {
            PlayerLoop.Reset();
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the test binaries to the folder holding Acier.sln; if no ancestor has
            // it, dir eventually becomes null and dir.FullName throws.
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            m_missionXml = File.ReadAllText(Path.Combine(dir.FullName, "004_Assets", "src", "Resources", "Missions", "santacroce_0001.xml"));
            // The mission's header names its bundles
            SerializedNode root;
            using (XmlReader reader = XmlReader.Create(new StringReader(m_missionXml), new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true }))
            {
                root = MissionSerializerReader.ReadGameObject(reader);
            }
            // Only the root node's own components are searched, and Single throws unless exactly
            // one of them carries a MissionRootData.
            MissionDesc desc = root.Components.Select(c => c.NodeData).OfType<MissionRootData>().Single().MissionDesc;
            string scene = desc.Scene;
            string baseName = desc.BaseName;

            // Each run has bundles of its own content, so the cache of an earlier run does not serve them
            m_sceneBundle = Serve(scene + ".unity3d", "scene.txt", "Scene " + scene + " " + m_run);
            // The mission bundle holds the full XML plus a trailing XML comment with the run
            // token, so its text still starts with the original, which the first test checks with
            // StartsWith.
            m_missionBundle = Serve(baseName + ".unity3d", baseName + ".xml", m_missionXml + "<!-- " + m_run + " -->");
            // The GameObject is named so the cache test can find and destroy it with
            // GameObject.Find.
            NetworkProvider.Instance.Initialize(new GameObject("Network"), m_server.Url);
        }

        public void Dispose()
        {
            m_server.Dispose();
            PlayerLoop.Reset();
        }

        /// <summary>
        /// Zips _text into a single entry named _entry and publishes the zip under _file. The
        /// returned FileHash is the uppercase hex SHA-1 of exactly the served bytes.
        /// </summary>
        AssetBundleInfo Serve(string _file, string _entry, string _text)
        {
            MemoryStream zip = new MemoryStream();
            // leaveOpen true keeps the MemoryStream usable after the archive is disposed; the
            // archive must be disposed before ToArray, because the zip's central directory is only
            // written then.
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry(_entry).Open()))
            {
                writer.Write(_text);
            }
            m_server.Files[_file] = zip.ToArray();
            return new AssetBundleInfo { SubPath = _file, FileHash = Convert.ToHexString(SHA1.HashData(zip.ToArray())) };
        }

        /// <summary>
        /// Asks for the bundles and runs frames until the query ends; the progress reported on the way is kept.
        /// </summary>
        (RequestResult result, MissionData data) Request(BBList<float> _progress, params AssetBundleInfo[] _bundles)
        {
            // result stays null until a completed callback arrives, and that null is what keeps
            // the frame loop below running.
            RequestResult result = null;
            MissionData data = null;
            MissionProviderInput input = new MissionProviderInput { AssetBundles = new BBHashSet<AssetBundleInfo>(_bundles) };
            Query<MissionData> query = new Query<MissionData>(input, delegate(QueryResult _result, MissionData _data)
            {
                // Only a completed callback sets the result; earlier callbacks add their progress
                // when a list is given. For two bundles the first test expects exactly 0.5 and
                // then 1.
                if (_result.Request.RequestResult.IsCompleted)
                {
                    result = _result.Request.RequestResult;
                    data = _data;
                }
                else if (_progress != null)
                {
                    _progress.Add(_result.Request.RequestResult.Progress);
                }
            });
            NetworkProvider.Instance.BeginRead<MissionData>(query);
            Stopwatch clock = Stopwatch.StartNew();
            // Runs frames with a 1 ms sleep for at most 10 seconds; on timeout result stays null,
            // and Assert.NotNull fails the test instead of letting it hang.
            while (result == null && clock.Elapsed < TimeSpan.FromSeconds(10))
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            // Any exception PlayerLoop recorded while the frames ran fails the test here.
            Assert.Empty(PlayerLoop.Exceptions);
            Assert.NotNull(result);
            return (result, data);
        }

        AssetBundle Loaded(string _entry)
        {
            // Returns null when no loaded bundle has this entry with this run's token, and throws
            // if two do; the null check skips destroyed bundles, which Unity's overloaded ==
            // reports as null.
            return AssetBundle.GetAllLoadedAssetBundles().SingleOrDefault(b => b != null && b.Contains(_entry) && b.LoadAsset<TextAsset>(_entry).text.Contains(m_run));
        }

        [Fact]
        public void MissionBundlesAreDownloadedThroughTheMissionDataProvider()
        {
            BBList<float> progress = new BBList<float>();
            var (result, data) = Request(progress, m_sceneBundle, m_missionBundle);

            Assert.True(result.Suceeded);
            Assert.Equal(new[] { 0.5f, 1f }, progress);
            // Sorted ordinally by SubPath, so the assertion does not depend on the provider's
            // order; "Firenze..." sorts before "santacroce..." because 'F' (70) is below 's'
            // (115), putting the scene bundle first.
            Assert.Equal(new[] { m_sceneBundle, m_missionBundle }, data.m_assetBundleInfo.OrderBy(b => b.SubPath, StringComparer.Ordinal));
            // Each bundle was fetched from the server exactly once.
            Assert.Equal(1, m_server.HitsOf("Firenze_SantaCroce.unity3d"));
            Assert.Equal(1, m_server.HitsOf("santacroce_0001.unity3d"));
            Assert.StartsWith(m_missionXml, Loaded("santacroce_0001.xml").LoadAsset<TextAsset>("santacroce_0001").text);
        }

        [Fact]
        public void ASecondRequestIsServedFromTheCacheAndUnusedBundlesAreUnloaded()
        {
            // The first request downloads both bundles, one hit each.
            Request(null, m_sceneBundle, m_missionBundle);
            AssetBundle scene = Loaded("scene.txt");

            // Still loaded: served from memory
            Assert.True(Request(null, m_sceneBundle).result.Suceeded);
            // Still one hit, so the second request never reached the server.
            Assert.Equal(1, m_server.HitsOf("Firenze_SantaCroce.unity3d"));

            // Once their provider is gone, auto-unload (after the first 15 s) unloads the bundles
            UnityEngine.Object.Destroy(GameObject.Find("Network"));
            PlayerLoop.RunFor(16f);
            // After 16 simulated seconds, just past the 15 s noted above, the bundle reference
            // compares equal to null through Unity's overloaded ==.
            Assert.True(scene == null);

            // Asked for again, they are read from the download cache, not from the server
            NetworkProvider.Instance.Initialize(new GameObject("Network"), m_server.Url);
            Assert.True(Request(null, m_sceneBundle, m_missionBundle).result.Suceeded);
            // Hit counts are unchanged from the first request, and Loaded finds the reloaded scene
            // bundle by its run token.
            Assert.Equal(1, m_server.HitsOf("Firenze_SantaCroce.unity3d"));
            Assert.Equal(1, m_server.HitsOf("santacroce_0001.unity3d"));
            Assert.NotNull(Loaded("scene.txt"));
        }

        [Fact]
        public void ALoadResultFromABundleHereIsCompletedAndCanBeWaitedOn()
        {
            // The mission bundle is loaded by this request first, so the preload below finds it
            // and is already completed when it returns.
            Request(null, m_missionBundle);
            AsyncLoadResult<TextAsset> result = AssetBundlesMgr.PreloadAssetBundleLocal<TextAsset>("santacroce_0001", m_missionBundle);
            Assert.True(result.IsCompleted);
            // WaitOne(0) does not block: it returns true only if the handle is already signalled.
            Assert.True(result.AsyncWaitHandle.WaitOne(0));
            Assert.Contains(m_run, result.uObject.text);

            // A bundle that was never requested fails at once, and is reported as completed as
            // well.
            AsyncLoadResult<TextAsset> missing = AssetBundlesMgr.PreloadAssetBundleLocal<TextAsset>("santacroce_0001", new AssetBundleInfo { SubPath = "none.unity3d", FileHash = "none" });
            Assert.True(missing.Failed);
            Assert.True(missing.IsCompleted);
        }

        [Fact]
        public void AMissingBundleFailsTheRequestAndIsAskedForAgainNextTime()
        {
            byte[] scene;
            // The bytes are kept so the same bundle, with the same hash, can be put back later.
            m_server.Files.TryRemove(m_sceneBundle.SubPath, out scene);

            var (result, data) = Request(null, m_sceneBundle);
            Assert.True(result.Failed);
            Assert.Empty(data.m_assetBundleInfo);
            // LastError holds the HTTP status line of the failed download.
            Assert.Equal("404 Not Found", AssetBundleManager.Instance.LastError);

            m_server.Files[m_sceneBundle.SubPath] = scene;
            Assert.True(Request(null, m_sceneBundle).result.Suceeded);
            // Two hits: the failed attempt left nothing cached, so the second request downloads
            // again, and the success clears LastError.
            Assert.Equal(2, m_server.HitsOf(m_sceneBundle.SubPath));
            Assert.Null(AssetBundleManager.Instance.LastError);
        }

        [Fact]
        public void AnAbortedDownloadFailsTheRequest()
        {
            // Delays the scene response so that the download is still open when it is aborted.
            m_server.Delays[m_sceneBundle.SubPath] = 2000;
            RequestResult result = null;
            MissionProviderInput input = new MissionProviderInput { AssetBundles = new BBHashSet<AssetBundleInfo>(new[] { m_sceneBundle }) };
            NetworkProvider.Instance.BeginRead<MissionData>(new Query<MissionData>(input, delegate(QueryResult _result, MissionData _data)
            {
                result = _result.Request.RequestResult;
            }));
            Stopwatch clock = Stopwatch.StartNew();
            // Waits only until the server has received the request, so the abort meets a download
            // in progress.
            while (m_server.HitsOf(m_sceneBundle.SubPath) == 0 && clock.Elapsed < TimeSpan.FromSeconds(10))
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            // No callback yet, because the delayed response has not arrived.
            Assert.Null(result);

            AssetBundleManager.Instance.AbortOutstandingDownloads();
            // Two frames are run so the abort reaches the query callback before the check.
            PlayerLoop.RunFrames(2);
            Assert.True(result.Failed);
        }
    }
}
