// Stand-in for Unity's UnityEngine.Input: a host sets the keys, mouse, touches and axes; what it sets
// is seen from the next frame on (GetKeyDown/GetMouseButtonDown on the first frame it is held).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<string> s_held = new HashSet<string>();
        private static HashSet<string> s_current = new HashSet<string>();
        private static HashSet<string> s_previous = new HashSet<string>();
        private static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();
        private static List<Touch> s_pendingTouches = new List<Touch>();
        private static Touch[] s_touches = new Touch[0];

        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get; set; }
        public static Vector3 acceleration { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        /// <summary>
        /// touchSupported and mousePresent are fixed values here. Unity reports the actual device.
        /// </summary>
        public static bool touchSupported { get { return true; } }
        public static bool mousePresent { get { return false; } }
        public static string inputString { get; set; } = string.Empty;
        public static bool imeIsSelected { get { return false; } }
        public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.LandscapeLeft;

        // ---- set by a host ----

        public static void SetKey(KeyCode key, bool held)
        {
            SetHeld(KeyName(key), held);
        }

        public static void SetMouseButton(int button, bool held)
        {
            SetHeld("mouse " + button, held);
        }

        public static void SetButton(string buttonName, bool held)
        {
            SetHeld(buttonName, held);
        }

        public static void SetAxis(string axisName, float value)
        {
            s_axes[axisName] = value;
        }

        /// <summary>The touches of the next frame (only that frame).</summary>
        public static void SetTouches(params Touch[] touches)
        {
            s_pendingTouches = touches.ToList();
        }

        private static void SetHeld(string name, bool held)
        {
            if (held)
            {
                s_held.Add(name);
            }
            else
            {
                s_held.Remove(name);
            }
        }

        internal static void BeginFrame()
        {
            s_previous = s_current;
            s_current = new HashSet<string>(s_held);
            s_touches = s_pendingTouches.ToArray();
            s_pendingTouches = new List<Touch>();
        }

        internal static void Reset()
        {
            s_held.Clear();
            s_current.Clear();
            s_previous.Clear();
            s_axes.Clear();
            s_pendingTouches.Clear();
            s_touches = new Touch[0];
            mousePosition = Vector3.zero;
            inputString = string.Empty;
        }

        private static string KeyName(KeyCode key)
        {
            return "key " + key;
        }

        private static string KeyName(string key)
        {
            foreach (KeyCode k in System.Enum.GetValues(typeof(KeyCode)))
            {
                if (string.Equals(k.ToString(), key, System.StringComparison.OrdinalIgnoreCase))
                {
                    return KeyName(k);
                }
            }
            return "key " + key;
        }

        // ---- read by the game ----

        public static bool GetKey(KeyCode key) { return s_current.Contains(KeyName(key)); }
        public static bool GetKeyDown(KeyCode key) { return s_current.Contains(KeyName(key)) && !s_previous.Contains(KeyName(key)); }
        public static bool GetKeyUp(KeyCode key) { return !s_current.Contains(KeyName(key)) && s_previous.Contains(KeyName(key)); }
        /// <summary>
        /// An unknown key name is looked up as a key named that string and reads false. Unity
        /// throws ArgumentException for an unknown key name.
        /// </summary>
        public static bool GetKey(string name) { return s_current.Contains(KeyName(name)); }
        public static bool GetKeyDown(string name) { return s_current.Contains(KeyName(name)) && !s_previous.Contains(KeyName(name)); }
        public static bool GetKeyUp(string name) { return !s_current.Contains(KeyName(name)) && s_previous.Contains(KeyName(name)); }
        public static bool GetMouseButton(int button) { return s_current.Contains("mouse " + button); }
        public static bool GetMouseButtonDown(int button) { return s_current.Contains("mouse " + button) && !s_previous.Contains("mouse " + button); }
        public static bool GetMouseButtonUp(int button) { return !s_current.Contains("mouse " + button) && s_previous.Contains("mouse " + button); }
        /// <summary>
        /// Any button name works here. Unity throws for a button that is not set up in the input
        /// settings.
        /// </summary>
        public static bool GetButton(string name) { return s_current.Contains(name); }
        public static bool GetButtonDown(string name) { return s_current.Contains(name) && !s_previous.Contains(name); }
        public static bool GetButtonUp(string name) { return !s_current.Contains(name) && s_previous.Contains(name); }
        /// <summary>
        /// An axis that was never set reads 0 here. Unity throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string name) { return s_axes.TryGetValue(name, out float v) ? v : 0f; }
        /// <summary>
        /// Gives the same value as GetAxis. Unity's raw value skips the smoothing that GetAxis
        /// applies.
        /// </summary>
        public static float GetAxisRaw(string name) { return GetAxis(name); }
        public static bool anyKey { get { return s_current.Count > 0; } }
        public static bool anyKeyDown { get { return s_current.Any(k => !s_previous.Contains(k)); } }
        public static int touchCount { get { return s_touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
        public static Touch GetTouch(int index) { return s_touches[index]; }
        public static string[] GetJoystickNames() { return new string[0]; }
        public static void ResetInputAxes() { s_axes.Clear(); }
    }
}
