using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// The portraits' textures, by the names the assassins' heads and bodies give.
    /// </summary>
    public static class MessageHolder
    {
        private const string c_headFolder = "UI/Portraits/Heads/";
        private const string c_bodyFolder = "UI/Portraits/Bodies/";

        /// <summary>The texture of the head portrait of this name, null when there is none.</summary>
        public static Texture2D GetHeadTexture(string _name)
        {
            return string.IsNullOrEmpty(_name) ? null : Resources.Load<Texture2D>(c_headFolder + _name);
        }

        /// <summary>The texture of the body portrait of this name, null when there is none.</summary>
        public static Texture2D GetBodyTexture(string _name)
        {
            return string.IsNullOrEmpty(_name) ? null : Resources.Load<Texture2D>(c_bodyFolder + _name);
        }
    }
}
