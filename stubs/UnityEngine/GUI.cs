// Stand-in for Unity's immediate-mode UnityEngine.GUI: the player loop sends OnGUI each frame, nothing is drawn;
// a button answers true once after the input clicked its label (Click), a text field gives what the input typed (Type).
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static int depth { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        private static string s_clicked;
        private static string s_typed;

        /// <summary>The input clicks the button labelled text: the next Button drawn with it answers true.</summary>
        public static void Click(string text) { s_clicked = text; }

        /// <summary>The input types text: the next TextField drawn gives it.</summary>
        public static void Type(string text) { s_typed = text; }

        public static void Label(Rect position, string text) { }
        public static void Box(Rect position, string text) { }

        public static bool Button(Rect position, string text)
        {
            if (s_clicked == null || s_clicked != text)
            {
                return false;
            }
            s_clicked = null;
            return true;
        }

        public static bool Toggle(Rect position, bool value, string text) { return value; }

        public static string TextField(Rect position, string text)
        {
            if (s_typed == null)
            {
                return text;
            }
            string typed = s_typed;
            s_typed = null;
            return typed;
        }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static void DrawTexture(Rect position, Texture image) { }
    }
}
