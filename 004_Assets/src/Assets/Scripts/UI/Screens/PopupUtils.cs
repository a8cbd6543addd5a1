using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.Screens.Popup.ErrorPopup;
using UnityEngine;

namespace Assets.Scripts.UI.Screens
{
    /// <summary>
    /// Builds message popups: a heading and a text (localisation keys, the text's "{0}"... filled with the
    /// arguments), then their buttons; the popup shows on the scene's popup screen.
    /// </summary>
    public static class PopupUtils
    {
        /// <summary>The text of the key in the current language; a key no localisation has is shown as it is.</summary>
        private static string Localize(string _key)
        {
            if (string.IsNullOrEmpty(_key))
                return string.Empty;

            StringId id = new StringId(_key);
            string text = id.GetLocalizedString();
            return text == "[" + id + "]" ? _key : text;
        }

        /// <summary>Makes the popup of the message and shows it.</summary>
        public static PopUpConfiguration CreatePopupMessage(int _id, string _title, string _message, params object[] _args)
        {
            string description = Localize(_message);
            for (int i = 0; i < _args.Length; i++)
                description = description.Replace("{" + i + "}", _args[i] == null ? string.Empty : _args[i].ToString());

            PopUpConfiguration configuration = new PopUpConfiguration
            {
                Heading = Localize(_title),
                Data = new ErrorContent.ErrorData { Description = description },
                Buttons = new PopUpButtonConfiguration[0],
            };

            // note: shown at the end of the frame, with the buttons, close button and cost added to it meanwhile
            UIScreenManager.Instance.StartScreenCoroutine(ShowAtEndOfFrame(configuration));
            return configuration;
        }

        private static System.Collections.IEnumerator ShowAtEndOfFrame(PopUpConfiguration _configuration)
        {
            yield return new WaitForEndOfFrame();
            UIScreenManager.Instance.ShowPopUpScreen(_configuration);
        }

        /// <summary>Adds a button that closes the popup and calls the handler.</summary>
        public static void AddButton(PopUpConfiguration _popup, string _label, PopUpButtonConfiguration.ButtonPressHandler _onPressed)
        {
            List<PopUpButtonConfiguration> buttons = new List<PopUpButtonConfiguration>(_popup.Buttons ?? new PopUpButtonConfiguration[0]);
            buttons.Add(new PopUpButtonConfiguration { Label = Localize(_label), OnButtonPressed = _onPressed, CloseOnPress = true });
            _popup.Buttons = buttons.ToArray();
        }

        /// <summary>Shows the popup's close button, which calls the handler (with no data).</summary>
        public static void AddCloseButton(PopUpConfiguration _popup, string _label, PopUpButtonConfiguration.ButtonPressHandler _onPressed = null)
        {
            _popup.ShowCloseButton = true;
            _popup.OnCloseButtonClicked = () =>
            {
                if (_onPressed != null)
                    _onPressed(null);
            };
        }

        /// <summary>Adds the cost to pay to the popup's text.</summary>
        public static void AddCost(PopUpConfiguration _popup, List<Resource> _costs)
        {
            ErrorContent.ErrorData data = _popup.Data as ErrorContent.ErrorData;
            if (data == null || _costs == null)
                return;

            foreach (Resource cost in _costs)
                data.Description += "\n" + cost.amount + " " + cost.type;
        }
    }
}
