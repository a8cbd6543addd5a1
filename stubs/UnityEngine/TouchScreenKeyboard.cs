// Stand-in for Unity's UnityEngine.TouchScreenKeyboard: the keyboard a host types into (Current).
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

        public string text { get; set; }
        public bool active { get; set; }
        public bool done { get; set; }
        public bool wasCanceled { get; set; }
        public TouchScreenKeyboardType type { get; private set; }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
        {
            Current = new TouchScreenKeyboard { text = text ?? string.Empty, active = true, type = keyboardType };
            return Current;
        }
    }
}
