using System;
using System.Collections;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>Opens the on-screen keyboard and tells when the player is done typing (or cancels).</summary>
    public static class KeyboardUtils
    {
        public enum KeyboardType
        {
            Alphabetic,
            URL,
        }

        /// <summary>
        /// Opens the keyboard on the text; once the player is done, the done handler gets the text (cut to the maximum
        /// length), or the canceled handler gets what was typed.
        /// </summary>
        public static TouchScreenKeyboard Open(Action<string> _onDone, Action<string> _onCanceled, string _description, string _text,
            int _maxLength, bool _multiline, bool _secure, string _placeholder, string _title, KeyboardType _type)
        {
            // Only URL maps to its own keyboard type. Alphabetic uses Default.
            TouchScreenKeyboardType type = _type == KeyboardType.URL ? TouchScreenKeyboardType.URL : TouchScreenKeyboardType.Default;
            // Autocorrection and the alert flag are off. A null placeholder falls back to the
            // description.
            TouchScreenKeyboard keyboard = TouchScreenKeyboard.Open(_text, type, false, _multiline, _secure, false, _placeholder ?? _description);
            // The keyboard is watched one frame at a time by a coroutine run on the screen
            // manager.
            UIScreenManager.Instance.StartScreenCoroutine(WatchKeyboard(keyboard, _onDone, _onCanceled, _maxLength));
            return keyboard;
        }

        private static IEnumerator WatchKeyboard(TouchScreenKeyboard _keyboard, Action<string> _onDone, Action<string> _onCanceled, int _maxLength)
        {
            while (!_keyboard.done && !_keyboard.wasCanceled)
            {
                // A keyboard closed without done or cancel calls neither handler.
                if (!_keyboard.active)
                    yield break;
                yield return null;
            }

            // Null text is treated as empty.
            string text = _keyboard.text ?? string.Empty;
            // A maximum of 0 or less means no limit. For example, 12 characters with a maximum of
            // 10 keep the first 10. Both handlers get the cut text.
            if (_maxLength > 0 && text.Length > _maxLength)
                text = text.Substring(0, _maxLength);

            if (_keyboard.wasCanceled)
            {
                if (_onCanceled != null)
                    _onCanceled(text);
            }
            else if (_onDone != null)
            {
                _onDone(text);
            }
        }
    }
}
