// Stand-in for how Unity turns an asset into an object: here a plain file becomes one by its extension:
// "<name>.prefab.json" a GameObject tree (see PrefabReader), .png/.jpg a Texture2D, .wav/.ogg/.mp3 an
// AudioClip, anything else a TextAsset; a TextAsset can be asked of any file.
using System;
using System.IO;

namespace UnityEngine
{
    internal static class AssetFile
    {
        public const string PrefabExtension = ".prefab.json";

        /// <summary>The name of an asset file without folder or extension(s).</summary>
        public static string NameOf(string path)
        {
            string file = Path.GetFileName(path);
            if (file.EndsWith(PrefabExtension, StringComparison.OrdinalIgnoreCase))
            {
                return file.Substring(0, file.Length - PrefabExtension.Length);
            }
            return Path.GetFileNameWithoutExtension(file);
        }

        public static Object Load(string path, byte[] data, Type type, Func<string, Type, Object> loadOther)
        {
            type = type ?? typeof(Object);
            string name = NameOf(path);
            string lower = path.ToLowerInvariant();
            Object asset;
            if (type == typeof(TextAsset))
            {
                asset = new TextAsset(name, data);
            }
            else if (lower.EndsWith(PrefabExtension))
            {
                asset = PrefabReader.Read(name, data, loadOther);
            }
            else if (lower.EndsWith(".png") || lower.EndsWith(".jpg") || lower.EndsWith(".jpeg"))
            {
                var tex = new Texture2D(2, 2) { name = name };
                tex.LoadImage(data);
                asset = tex;
                if (type == typeof(Sprite))
                {
                    asset = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                }
            }
            else if (lower.EndsWith(".wav") || lower.EndsWith(".ogg") || lower.EndsWith(".mp3"))
            {
                asset = AudioClip.FromBytes(name, data);
            }
            else
            {
                asset = new TextAsset(name, data);
            }
            return As(asset, type);
        }

        /// <summary>The loaded asset as the type asked for: a prefab's component, else the asset or null.</summary>
        public static Object As(Object asset, Type type)
        {
            type = type ?? typeof(Object);
            if (asset is GameObject go && type != typeof(Object) && type != typeof(GameObject))
            {
                return go.GetComponent(type);
            }
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        /// <summary>The form a file is loaded in for a type: its own, or as text, or as a sprite.</summary>
        public static Type FormFor(Type type)
        {
            return type == typeof(TextAsset) || type == typeof(Sprite) ? type : typeof(Object);
        }
    }
}
