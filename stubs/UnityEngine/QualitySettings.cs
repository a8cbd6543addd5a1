// Stand-in for Unity's UnityEngine.QualitySettings (with the level switches this game's engine had).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class QualitySettings
    {
        private static readonly HashSet<int> s_enabled = new HashSet<int> { 0, 1, 2, 3, 4, 5 };
        private static int s_level = 2;

        public static string[] names { get; set; } = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        public static int vSyncCount { get; set; }
        public static int antiAliasing { get; set; }
        public static int masterTextureLimit { get; set; }
        public static float lodBias { get; set; } = 1f;
        public static int maximumLODLevel { get; set; }
        public static float shadowDistance { get; set; } = 40f;
        public static int pixelLightCount { get; set; } = 1;

        public static int GetQualityLevel() { return s_level; }
        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
        /// <summary>
        /// Only stores the index, whereas Unity also applies that level's settings to the
        /// properties above.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
        public static void DisableAllQualityLevels() { s_enabled.Clear(); }
        public static void EnableQualityLevel(int index) { s_enabled.Add(index); }
        public static bool IsQualityLevelEnabled(int index) { return s_enabled.Contains(index); }
        public static void IncreaseLevel(bool applyExpensiveChanges = false) { s_level = Mathf.Min(s_level + 1, names.Length - 1); }
        public static void DecreaseLevel(bool applyExpensiveChanges = false) { s_level = Mathf.Max(s_level - 1, 0); }
    }
}
