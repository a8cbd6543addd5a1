// Stand-in for Unity's UnityEngine.TouchScreenKeyboard: the keyboard a host types into (Current). While open it
// shows as the object "TouchScreenKeyboard", which takes the host's typed text (TouchScreenKeyboardInput).
namespace UnityEngine
{
    public sealed class TouchScreenKeyboard
    {
        /// <summary>The keyboard last opened, for a host to type into and close.</summary>
        public static TouchScreenKeyboard Current { get; private set; }

        public static bool isSupported { get { return true; } }
        public static bool hideInput { get; set; }
        public static bool visible { get { return Current != null && Current.active; } }
        public static Rect area { get { return new Rect(0f, 0f, Screen.width, Screen.height / 2f); } }

        private GameObject m_object;
        private bool m_active;

        public string text { get; set; }

        /// <summary>Whether the keyboard is open; closed, its object goes.</summary>
        public bool active
        {
            get { return m_active; }
            set
            {
                m_active = value;
                if (!value && m_object != null)
                {
                    Object.Destroy(m_object);
                    m_object = null;
                }
            }
        }

        public bool done { get; set; }
        public bool wasCanceled { get; set; }
        public TouchScreenKeyboardType type { get; private set; }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
        {
            // note: the device has one on-screen keyboard: opened again, the keyboard open before closes
            if (Current != null)
            {
                Current.active = false;
            }
            Current = new TouchScreenKeyboard { text = text ?? string.Empty, active = true, type = keyboardType };
            Current.m_object = new GameObject("TouchScreenKeyboard");
            Current.m_object.AddComponent<TouchScreenKeyboardInput>().Keyboard = Current;
            return Current;
        }
    }
}
