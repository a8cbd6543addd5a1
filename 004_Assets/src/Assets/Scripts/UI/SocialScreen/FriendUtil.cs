/*
 * Static helpers shared by the friend screens. They turn an activity age into an online or
 * last-seen label, build class labels from class type IDs, and create generic notifications and
 * popups through the message mappers.
 */
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.State.SkillWheel;
using AcierProtocol;
using Assets.Scripts.UI.Interfaces;
using Assets.Scripts.UI.Localization;
using UnityEngine;

namespace Assets.Scripts.UI.SocialScreen
{
  public class FriendUtil
  {
    #region Constants

    /// <summary>
    /// Fifteen minutes in milliseconds (900000); any activity age up to and including this value
    /// reads as online.
    /// </summary>
    public const long ActivityThreshold = 15 * 60 * 1000;

    /// <summary>
    /// Interval that FriendScreen adds to TimeLib.Clock between activity refreshes.
    /// </summary>
    public const float ActivityUpdateInterval = 60F;

    #endregion Constants

    #region Methods

    /// <summary>
    /// Steps through seconds, minutes, hours and days using integer division and stops at the first
    /// unit that stays in range. For example, 5400000 is above the threshold: it gives 5400 s, then
    /// 90 min, then 1 h, so the label shows hours with 1.
    /// </summary>
    public static void SetActivityLabel(UIExtendedLabel _label, long _lastActivity)
    {
      if (_lastActivity <= ActivityThreshold)
      {
        _label.Text = "FriendsScreen.Online";
        return;
      }

      _lastActivity /= 1000;

      long value = _lastActivity;
      if (value <= 59)
      {
        _label.Text = "FriendsScreen.LastSeenSeconds";
        _label.UpdateStyleParameter(0, value);
        return;
      }

      _lastActivity /= 60;

      value = _lastActivity;
      if (value <= 59)
      {
        _label.Text = "FriendsScreen.LastSeenMinutes";
        _label.UpdateStyleParameter(0, value);
        return;
      }

      _lastActivity /= 60;

      value = _lastActivity;
      if (value <= 23)
      {
        _label.Text = "FriendsScreen.LastSeenHours";
        _label.UpdateStyleParameter(0, value);
        return;
      }

      // Anything of 24 hours or more is shown in whole days; 50 hours gives 2.
      _lastActivity /= 24;

      value = _lastActivity;
      _label.Text = "FriendsScreen.LastSeenDays";
      _label.UpdateStyleParameter(0, value);
      return;
    }

    public static void SetAssassinClassLabel(UIExtendedLabel _assassinClassLabel, global::AcierProtocol.Assassin.EClassTypeId _classType, AcierProtocol.Assassin.EClassTypeId _extendedClassType)
    {
      // The label becomes the base class key, followed directly by the extended class key when one
      // is set. The casts rely on the two enums sharing numeric values.
      _assassinClassLabel.Text = EClassNames.FromEnum((EClassNames.EClassNamesId)_classType).LocalizationID;

      if (_extendedClassType != AcierProtocol.Assassin.EClassTypeId.None)
      {
        _assassinClassLabel.Text += EClassNames.FromEnum((EClassNames.EClassNamesId)_extendedClassType).LocalizationID;
      }

      _assassinClassLabel.UpdateStyles();
    }

    public static void NotificationGeneric(int _message, StringMapper _messageParams = null)
    {
      // The message ID becomes the first parameter of the generic friend description; any extra
      // parameters are passed along after it.
      UIMessageHandler.CreateConsoleMessage(NotificationMapper.Get(ENotifications.Notify_Title_Generic, ENotifications.Notify_Description_Generic_Friend, new StringParameterList().Add(_message), _messageParams));
    }

    public static void PopUpGeneric(int _heading, int _message, EventDelegate.Callback _callback)
    {
      // Uses the generic error title and friend description, with the message ID as the
      // description parameter.
      MessageMapper mapper = MessageMapper.Get(EMessages.Popup_Title_Error_Generic, EMessages.Popup_Description_Generic_Friend, new StringParameterList().Add(_message));

      UIMessageHandler.CreatePopupMessage(Message.EMessageType.EMT_OK, mapper, _callback);
    }

    public static void PopUpGeneric(int _heading, int _message, StringMapper _headerParams = null, StringMapper _messageParams = null, EventDelegate.Callback _callback = null)
    {
      // The heading is resolved through HeadlineMapper, then passed together with the message as
      // description parameters.
      MessageMapper mapper = MessageMapper.Get(EMessages.Popup_Title_Error_Generic, EMessages.Popup_Description_Generic_Friend, new StringParameterList().Add(HeadlineMapper.Get(_heading)).Add(_message), _headerParams, _messageParams);

      UIMessageHandler.CreatePopupMessage(Message.EMessageType.EMT_OK, mapper, _callback);
    }

    public static void PopUpDeleteFriend(string _friendName, PopUpCallback _callback)
    {
      MessageMapper mapper = MessageMapper.Get(EMessages.Popup_Title_Info_RemoveFriend, EMessages.Popup_Description_Info_RemoveFriend, _messageParams: new StringParameterList().Add(_friendName));

      // Yes calls back with true and No with false, so a caller needs only one handler for both
      // answers.
      UIMessageHandler.CreatePopupMessage(Message.EMessageType.EMT_YesNo, mapper, new EventDelegate(a => _callback(true)),
                                            new EventDelegate(a => _callback(false)));
    }

    public delegate void PopUpCallback(bool _success);

    #endregion Methods

  }
}
