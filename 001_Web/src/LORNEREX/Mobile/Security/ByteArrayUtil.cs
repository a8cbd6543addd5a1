namespace LORNEREX.Mobile.Security
{
    public static class ByteArrayUtil
    {
        /// <summary>
        /// Compares two byte arrays in a time that does not depend on where they differ.
        /// </summary>
        public static bool Equals(byte[] a, byte[] b)
        {
            if (null == a || null == b || a.Length != b.Length)
            {
                return false;
            }
            int difference = 0;
            for (int i = 0; i < a.Length; i++)
            {
                // Any differing bit stays set in difference. The loop never exits early, so its
                // timing reveals no position.
                difference |= a[i] ^ b[i];
            }
            return 0 == difference;
        }
    }
}
