using System.Text;

/// <summary>
/// Signatures of data: the CRC-32 of a text.
/// </summary>
public static class BnetTransactionSignature
{
    /// <summary>
    /// Reflected form of the CRC-32 polynomial, used with the shift-right loop below.
    /// </summary>
    private const uint Polynomial = 0xEDB88320u;

    /// <summary>
    /// The CRC-32 (IEEE) of the text's UTF-8 bytes.
    /// </summary>
    public static uint CalculateCRC32Simple(string _text)
    {
        // Standard CRC-32: start at all ones, reflect, and invert at the end. "123456789" gives
        // 0xCBF43926.
        uint crc = 0xFFFFFFFFu;
        // Null is hashed as empty text, giving 0.
        foreach (byte b in Encoding.UTF8.GetBytes(_text ?? string.Empty))
        {
            crc ^= b;
            for (int bit = 0; bit < 8; bit++)
            {
                crc = (crc & 1u) != 0 ? (crc >> 1) ^ Polynomial : crc >> 1;
            }
        }
        return ~crc;
    }
}
