using System.Text;

namespace SharedBaseLib.BBSerialization
{
    public static class CacheDataSerializer
    {
        /// <summary>A hash of the string that is the same in every session (FNV-1a over its UTF-8 bytes); 0 for no string.</summary>
        public static int GetStaticHashCode(string _value)
        {
            if (string.IsNullOrEmpty(_value))
            {
                return 0;
            }
            // FNV-1a 32-bit offset basis and prime; uint multiplication wraps in the default
            // unchecked context.
            uint hash = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(_value))
            {
                hash = (hash ^ b) * 16777619;
            }
            // The cast keeps the bits, so hashes above int.MaxValue come out negative.
            return (int)hash;
        }
    }
}
