using System.Globalization;
using AcierProtocol;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>How the screens write amounts of a currency.</summary>
    public static class CurrencyExtensions
    {
        /// <summary>The amount with its thousands grouped (1,250).</summary>
        public static string ToFormattedString(this UserProfile.ECurrencyType _type, int _amount)
        {
            return _amount.ToString("N0", CultureInfo.InvariantCulture);
        }
    }
}
