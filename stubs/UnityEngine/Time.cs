// Stand-in for Unity's UnityEngine.Time: driven by the PlayerLoop's frames.
namespace UnityEngine
{
    public static class Time
    {
        internal static float s_levelLoadTime;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// Not smoothed here, just deltaTime, while Unity's value is averaged over frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get; internal set; }
        public static float fixedUnscaledTime { get { return fixedTime; } }
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static int frameCount { get; private set; }
        public static int renderedFrameCount { get { return frameCount; } }
        /// <summary>
        /// Advance ignores this here, while in Unity a nonzero value fixes each frame's step at
        /// 1/captureFramerate.
        /// </summary>
        public static int captureFramerate { get; set; }

        /// <summary>Game-loop seconds since start (the stand-in advances it with each frame, so runs
        /// are repeatable).</summary>
        public static float realtimeSinceStartup { get; private set; }

        public static float timeSinceLevelLoad
        {
            get { return time - s_levelLoadTime; }
        }

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            realtimeSinceStartup += dt;
            deltaTime = Mathf.Min(dt, maximumDeltaTime) * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = fixedTime = realtimeSinceStartup = s_levelLoadTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }
}
