namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public static class StringExtensions
    {
        /// <summary>The format with its "{0}"... filled with the arguments.</summary>
        public static string Args(this string _format, params object[] _args)
        {
            // Throws FormatException when the format names an index past the arguments.
            return string.Format(_format, _args);
        }
    }
}
