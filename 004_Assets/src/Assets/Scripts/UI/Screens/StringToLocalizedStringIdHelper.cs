namespace Assets.Scripts.UI.Screens
{
    /// <summary>Turns a text into the key the popups look up; a text no localisation has shows as it is.</summary>
    public static class StringToLocalizedStringIdHelper
    {
        public static string convert(string _text)
        {
            return _text;
        }
    }
}
