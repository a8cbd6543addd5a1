/*
 * Routes player messages by kind. Console messages go straight to the Unity log, notifications are
 * appended to a shared list, and popups are queued and shown at once on the screen manager's popup
 * screen. Each popup button calls Answer, which takes the queue's head and runs its yes or no
 * callbacks, so answers pair with popups in the order they were created rather than with the popup
 * whose button was pressed.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Localization
{
    /// <summary>
    /// Shows messages to the player: console lines, notifications, and popups that wait for the player's answer.
    /// </summary>
    public static class UIMessageHandler
    {
        /// <summary>A popup message and what its buttons do.</summary>
        public class PopupMessage
        {
            public Message.EMessageType Type;
            public IUILocalizable Content;
            /// <summary>
            /// Run by Answer through EventDelegate.Execute; an empty list means that answer only
            /// removes the popup.
            /// </summary>
            public List<EventDelegate> OnYes = new List<EventDelegate>();
            public List<EventDelegate> OnNo = new List<EventDelegate>();
        }

        private static readonly List<IUILocalizable> s_notifications = new List<IUILocalizable>();
        private static readonly Queue<PopupMessage> s_popups = new Queue<PopupMessage>();

        /// <summary>The notifications shown so far.</summary>
        public static List<IUILocalizable> Notifications
        {
            get { return s_notifications; }
        }

        /// <summary>The popup messages waiting for an answer, the oldest first.</summary>
        public static Queue<PopupMessage> Popups
        {
            get { return s_popups; }
        }

        public static void CreateConsoleMessage(IUILocalizable _message)
        {
            Debug.Log(_message.Title + ": " + _message.Description);
        }

        public static void CreateNotifyMessage(IUILocalizable _message)
        {
            s_notifications.Add(_message);
        }

        /// <summary>
        /// Wraps the callback as a yes action only, so with EMT_YesNo the NO button just removes
        /// the popup.
        /// </summary>
        public static void CreatePopupMessage(Message.EMessageType _type, IUILocalizable _message, EventDelegate.Callback _onOk)
        {
            PopupMessage popup = new PopupMessage { Type = _type, Content = _message };
            if (_onOk != null)
                EventDelegate.Add(popup.OnYes, _onOk);
            // Queued before being shown, so the popup is already in the queue when one of its
            // buttons calls Answer.
            s_popups.Enqueue(popup);
            Show(popup);
        }

        public static void CreatePopupMessage(Message.EMessageType _type, IUILocalizable _message, EventDelegate _onYes, EventDelegate _onNo)
        {
            PopupMessage popup = new PopupMessage { Type = _type, Content = _message };
            if (_onYes != null)
                popup.OnYes.Add(_onYes);
            if (_onNo != null)
                popup.OnNo.Add(_onNo);
            s_popups.Enqueue(popup);
            Show(popup);
        }

        /// <summary>Shows the popup message on the screens' popup, whose buttons answer it.</summary>
        private static void Show(PopupMessage _popup)
        {
            // EMT_YesNo gets YES and NO buttons; any other type gets a single OK button that
            // counts as yes.
            PopUpButtonConfiguration[] buttons = _popup.Type == Message.EMessageType.EMT_YesNo
                ? new[] { Button("YES", true), Button("NO", false) }
                : new[] { Button("OK", true) };
            UIScreenManager.Instance.ShowPopUpScreen(new Assets.Scripts.UI.Screens.Popup.PopUpConfiguration
            {
                Heading = _popup.Content.Title,
                Data = new Assets.Scripts.UI.Screens.Popup.ErrorPopup.ErrorContent.ErrorData { Description = _popup.Content.Description },
                Buttons = buttons,
            });
        }

        private static PopUpButtonConfiguration Button(string _label, bool _yes)
        {
            // The button's data is ignored, and the press answers whichever popup is oldest; each
            // button is set to close the popup on press.
            return new PopUpButtonConfiguration { Label = _label, OnButtonPressed = _data => Answer(_yes), CloseOnPress = true };
        }

        /// <summary>Answers the oldest popup (yes/OK or no) and takes it off.</summary>
        public static void Answer(bool _yes)
        {
            // A press with nothing queued, for example after the queue was emptied, does nothing.
            if (s_popups.Count == 0)
                return;

            PopupMessage popup = s_popups.Dequeue();
            EventDelegate.Execute(_yes ? popup.OnYes : popup.OnNo);
        }
    }
}
