// Stand-in for Unity's UnityEngine.Font: every character is fontSize/2 wide.
using System;

namespace UnityEngine
{
    public sealed class Font : Object
    {
        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }

        public static event Action<Font> textureRebuilt;

        public Material material { get; set; }
        public bool dynamic { get { return true; } }
        public int fontSize { get; set; } = 16;
        public int ascent { get { return fontSize; } }
        public int lineHeight { get { return fontSize + fontSize / 4; } }
        public string[] fontNames { get; set; } = new string[0];

        public static Font CreateDynamicFontFromOSFont(string fontname, int size)
        {
            return new Font(fontname) { fontSize = size };
        }

        /// <summary>
        /// This is empty here; Unity lists the system's fonts.
        /// </summary>
        public static string[] GetOSInstalledFontNames()
        {
            return new string[0];
        }

        /// <summary>
        /// Every character counts as present in this stub, unlike Unity, which checks the font's
        /// glyphs.
        /// </summary>
        public bool HasCharacter(char c)
        {
            return true;
        }

        public void RequestCharactersInTexture(string characters, int size = 0, FontStyle style = FontStyle.Normal)
        {
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size = 0, FontStyle style = FontStyle.Normal)
        {
            int s = size > 0 ? size : fontSize;
            info = new CharacterInfo { index = ch, size = s, style = style, advance = Math.Max(1, s / 2), glyphWidth = Math.Max(1, s / 2), glyphHeight = s };
            return true;
        }

        internal static void RaiseRebuilt(Font f)
        {
            textureRebuilt?.Invoke(f);
        }
    }
}
