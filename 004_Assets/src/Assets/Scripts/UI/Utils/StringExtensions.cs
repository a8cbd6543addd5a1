/*
 * The extension call works on a null receiver, giving true then.
 */
namespace Assets.Scripts.UI.Utils
{
    public static class StringExtensions
    {
        public static bool IsNullOrEmpty(this string _text)
        {
            return string.IsNullOrEmpty(_text);
        }
    }
}
