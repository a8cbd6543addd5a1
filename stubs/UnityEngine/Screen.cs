// Stand-in for Unity's UnityEngine.Screen: an iPhone-sized landscape screen a host may resize.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1136;
        public static int height { get; set; } = 640;
        public static float dpi { get; set; } = 326f;
        public static bool fullScreen { get; set; } = true;
        public static bool lockCursor { get; set; }
        public static bool showCursor { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;

        public static Resolution currentResolution
        {
            get { return new Resolution { width = width, height = height, refreshRate = 60 }; }
        }

        public static Resolution[] resolutions
        {
            // Lists only the current resolution; Unity lists every supported full-screen
            // resolution.
            get { return new[] { currentResolution }; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            // The preferred refresh rate is ignored; currentResolution keeps reporting 60 Hz.
            SetResolution(width, height, fullscreen);
        }
    }
}
