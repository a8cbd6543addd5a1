using System.Text;

/// <summary>Writes ids in the hexadecimal form the player sees and the server compares.</summary>
public static class Crypto
{
    /// <summary>The id in hexadecimal: the id itself when it already is (a hash), else its UTF-8 bytes in hex.</summary>
    public static string ToHexString(string _id)
    {
        if (string.IsNullOrEmpty(_id))
            return string.Empty;

        bool isHex = true;
        foreach (char c in _id)
            isHex &= (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
        if (isHex)
            return _id.ToUpperInvariant();

        StringBuilder hex = new StringBuilder();
        foreach (byte b in Encoding.UTF8.GetBytes(_id))
            hex.Append(b.ToString("X2"));
        return hex.ToString();
    }
}
