using System.Collections.Generic;
using Assets.Scripts.UI.Localization;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>
    /// The texts of the in-game messages, in the player's language.
    /// </summary>
    public class UIInGameLanguage
    {
        /// <summary>
        /// The text of the key (a text id or a name standing for one), or null when there is none.
        /// </summary>
        public string GetTranslation(string _key)
        {
            string text = LocalizationManager.Instance.GetLocalizedString(new StringId(_key));
            return text.StartsWith("[") && text.EndsWith("]") ? null : text;
        }

        /// <summary>
        /// The text with its placeholders ({0}, {1}...) filled in with the values.
        /// </summary>
        public string ConstructMessageFromTranslationAndParam(string _translation, List<string> _params)
        {
            return _params == null || _params.Count == 0 ? _translation : string.Format(_translation, _params.ToArray());
        }
    }
}
