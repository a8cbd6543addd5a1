// Stand-in for Unity's UnityEngine.Texture2D: keeps its pixels; LoadImage reads a PNG's or JPEG's size.
using System;

namespace UnityEngine
{
    public sealed class Texture2D : Texture
    {
        private Color[] m_pixels;
        private byte[] m_encoded;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            Resize(width, height);
            this.format = format;
            // mipmapCount is 1 with mipmaps and 0 without here, whereas Unity counts the full mip
            // chain and reports 1 for a texture without mipmaps.
            mipmapCount = mipmap ? 1 : 0;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height, format, mipmap)
        {
        }

        public TextureFormat format { get; private set; }
        public int mipmapCount { get; private set; }
        public bool alphaIsTransparency { get; set; }

        public static Texture2D whiteTexture { get { return Filled(Color.white); } }
        public static Texture2D blackTexture { get { return Filled(Color.black); } }

        private static Texture2D Filled(Color c)
        {
            var t = new Texture2D(4, 4);
            t.SetPixels(new[] { c, c, c, c, c, c, c, c, c, c, c, c, c, c, c, c });
            return t;
        }

        public bool Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            m_pixels = new Color[Math.Max(0, width * height)];
            return true;
        }

        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            this.format = format;
            return Resize(width, height);
        }

        public Color GetPixel(int x, int y)
        {
            // Coordinates are always clamped here, ignoring wrapMode, which in Unity may repeat
            // them instead.
            x = Mathf.Clamp(x, 0, width - 1);
            y = Mathf.Clamp(y, 0, height - 1);
            return m_pixels.Length == 0 ? Color.clear : m_pixels[y * width + x];
        }

        public Color GetPixelBilinear(float u, float v)
        {
            // Reads one pixel at floor(u * width), floor(v * height); for example, u 0.5 on width
            // 4 gives column 2. Unity blends the neighbouring pixels instead.
            return GetPixel(Mathf.FloorToInt(u * width), Mathf.FloorToInt(v * height));
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < width && y < height)
            {
                m_pixels[y * width + x] = color;
            }
        }

        public Color[] GetPixels() { return (Color[])m_pixels.Clone(); }
        public Color[] GetPixels(int miplevel) { return GetPixels(); }
        public void SetPixels(Color[] colors) { Array.Copy(colors, m_pixels, Math.Min(colors.Length, m_pixels.Length)); }
        public void SetPixels(Color[] colors, int miplevel) { SetPixels(colors); }
        public Color32[] GetPixels32() { return Array.ConvertAll(m_pixels, c => (Color32)c); }
        public void SetPixels32(Color32[] colors) { SetPixels(Array.ConvertAll(colors, c => (Color)c)); }
        public void Apply() { }
        /// <summary>
        /// After makeNoLongerReadable the pixels here stay readable, unlike Unity, where the
        /// texture then stops being readable.
        /// </summary>
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
        public void Compress(bool highQuality) { }

        /// <summary>Reads the width and height of PNG or JPEG data (the pixels stay blank).</summary>
        public bool LoadImage(byte[] data)
        {
            if (data == null || data.Length < 24)
            {
                return false;
            }
            m_encoded = (byte[])data.Clone();
            if (data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                Resize(BigEndian(data, 16), BigEndian(data, 20));
                return true;
            }
            for (int i = 2; i + 9 < data.Length && data[0] == 0xFF && data[1] == 0xD8;)
            {
                if (data[i] != 0xFF)
                {
                    break;
                }
                byte marker = data[i + 1];
                int length = (data[i + 2] << 8) | data[i + 3];
                if (marker >= 0xC0 && marker <= 0xC3)
                {
                    Resize((data[i + 7] << 8) | data[i + 8], (data[i + 5] << 8) | data[i + 6]);
                    return true;
                }
                i += 2 + length;
            }
            Resize(8, 8);
            return true;
        }

        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            return LoadImage(data);
        }

        /// <summary>
        /// Leaves the pixels blank here, while Unity fills them from the bytes.
        /// </summary>
        public void LoadRawTextureData(byte[] data)
        {
        }

        private static int BigEndian(byte[] d, int i)
        {
            return (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3];
        }

        /// <summary>The data last given to LoadImage, else an empty array (the stand-in encodes nothing).</summary>
        public byte[] EncodeToPNG()
        {
            return m_encoded != null ? (byte[])m_encoded.Clone() : new byte[0];
        }

        public byte[] EncodeToJPG()
        {
            return EncodeToPNG();
        }

        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
        }
    }
}
