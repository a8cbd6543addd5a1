// Stand-in for Unity's UnityEngine.Application: an iOS player. Its folders lie under DataRoot, which is
// the ACIER_DATA_DIR environment variable, else "UnityData" under the working directory; a host or
// test may set DataRoot.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        internal static string s_loadedLevelName = string.Empty;
        private static string s_dataRoot;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static event Action quitting;

        /// <summary>Folder holding persistentDataPath, temporaryCachePath and dataPath.</summary>
        public static string DataRoot
        {
            get { return s_dataRoot ?? (s_dataRoot = Path.GetFullPath(Environment.GetEnvironmentVariable("ACIER_DATA_DIR") ?? "UnityData")); }
            set { s_dataRoot = value == null ? null : Path.GetFullPath(value); }
        }

        private static string Dir(string name)
        {
            string path = Path.Combine(DataRoot, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string persistentDataPath { get { return Dir("Documents"); } }
        public static string temporaryCachePath { get { return Dir("Caches"); } }
        public static string dataPath { get { return Dir("Data"); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "Raw"); } }

        /// <summary>
        /// Here a host or test can set platform, systemLanguage, productName, companyName and
        /// version. In Unity these are read-only and come from the device or the build.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.IPhonePlayer;
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return true; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// This is always true. Unity reports whether the player actually has focus.
        /// </summary>
        public static bool isFocused { get { return true; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string bundleIdentifier { get; set; } = "com.acier.game";
        public static string identifier { get { return bundleIdentifier; } }
        public static string productName { get; set; } = "Acier";
        public static string companyName { get; set; } = "Acier";
        public static string version { get; set; } = "1.0.0";
        public static string unityVersion { get { return "5.6.0f3"; } }
        public static string cloudProjectId { get { return string.Empty; } }
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        private static NetworkReachability? s_internetReachability;
        /// <summary>The machine's network (a local one when any interface is up), unless a host or test sets it.</summary>
        public static NetworkReachability internetReachability
        {
            // Unless it is set, only NotReachable or ReachableViaLocalAreaNetwork can come back.
            // Unity on a device can also report ReachableViaCarrierDataNetwork.
            get
            {
                return s_internetReachability ?? (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
                    ? NetworkReachability.ReachableViaLocalAreaNetwork
                    : NetworkReachability.NotReachable);
            }
            set { s_internetReachability = value; }
        }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;

        /// <summary>The last URL passed to OpenURL (nothing is opened).</summary>
        public static string LastOpenedUrl { get; private set; }

        /// <summary>True once Quit was called; a host stops running frames.</summary>
        public static bool QuitRequested { get; internal set; }

        public static void OpenURL(string url)
        {
            LastOpenedUrl = url;
        }

        public static void Quit()
        {
            QuitRequested = true;
            quitting?.Invoke();
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        public static void RegisterLogCallback(LogCallback handler)
        {
            // Each call adds one more handler and keeps the earlier ones. Unity's
            // RegisterLogCallback replaces the handler from the previous call, and null removes
            // it.
            logMessageReceived += handler;
        }

        // ---- levels (Unity 4) ----

        public static string loadedLevelName { get { return s_loadedLevelName; } }
        public static int loadedLevel { get { return PlayerLoop.SceneNames.IndexOf(s_loadedLevelName); } }
        public static int levelCount { get { return PlayerLoop.SceneNames.Count; } }
        public static bool isLoadingLevel { get { return PlayerLoop.IsLoadingScene; } }

        public static void LoadLevel(string name) { PlayerLoop.RequestSceneLoad(name, false); }
        public static void LoadLevel(int index) { LoadLevel(PlayerLoop.SceneName(index)); }
        public static void LoadLevelAdditive(string name) { PlayerLoop.RequestSceneLoad(name, true); }
        public static void LoadLevelAdditive(int index) { LoadLevelAdditive(PlayerLoop.SceneName(index)); }
        public static AsyncOperation LoadLevelAsync(string name) { return PlayerLoop.RequestSceneLoad(name, false); }
        public static AsyncOperation LoadLevelAsync(int index) { return LoadLevelAsync(PlayerLoop.SceneName(index)); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return PlayerLoop.RequestSceneLoad(name, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(int index) { return LoadLevelAdditiveAsync(PlayerLoop.SceneName(index)); }
        /// <summary>
        /// This is true even for a name not among PlayerLoop's scenes. Unity returns false for a
        /// level that is not in the build.
        /// </summary>
        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
        public static bool CanStreamedLevelBeLoaded(int levelIndex) { return true; }
    }
}
