using System;
using System.Runtime.InteropServices;
using UnityEngine;
using LORNEREX.Mobile.Net;
using LORNEREX.Mobile.Net.Http;
using ProtoBuf;
using AcierProtocol;
using Newtonsoft.Json;
using SharedBaseLib;
using AssetBundleData;
using Assets.Scripts.UI;
using FensaZa.Provider;

#region IPHONE
#if UNITY_IPHONE
using System.Runtime.InteropServices;
#endif
#endregion

public class PushNotificationsProvider : MonoBehaviour {
    #region STATE
    public const int STATE_REGISTER_PUSH = 1;
    public const int STATE_UNREGISTER_PUSH = 2;
    public const int STATE_REGISTER_DEVICE_TO_HOUSTON = 3;
    #endregion

    #region RESULT
    public const int RESULT_ERROR = 0;
    public const int RESULT_OK = 1;

    public const int RESULT_REGISTER_PUSH_SUCESSFUL = 100;
    public const int RESULT_REGISTER_PUSH_FAILED = 101;
    public const int RESULT_REGISTER_PUSH_DEPRECATED = 102;
    public const int RESULT_UNREGISTER_PUSH_DONE = 103;
    public const int RESULT_REGISTER_DEVICE_TO_HOUSTON_SUCESSFUL = 104;
    public const int RESULT_REGISTER_DEVICE_TO_HOUSTON_REQUEST_FAILED = 105;
    public const int RESULT_REGISTER_DEVICE_TO_HOUSTON_FAILED_PAYLOAD_EMPTY = 106;
    public const int RESULT_REGISTER_DEVICE_TO_HOUSTON_FAILED_PAYLOAD_ERROR = 107;
    public const int RESULT_REGISTER_DEVICE_TO_HOUSTON_FAILED_ERROR_UNKNOWN = 108;
    public const int RESULT_REGISTER_DEVICE_TO_HOUSTON_ERROR_DESERIALIZING_PAYLOAD = 109;
    #endregion

    #region PLATFORM NATIVE METHODS	
	#if UNITY_IPHONE
    [DllImport("__Internal")]
    private static extern void _SetPushObjectName(string gameObjectName);

    [DllImport("__Internal")]
    private static extern void _RegisterToPushNotifications();

    [DllImport("__Internal")]
    private static extern void _DeregisterFromPushNotifications();

    [DllImport("__Internal")]
    private static extern IntPtr _GetPushToken();

    [DllImport("__Internal")]
    private static extern void _ScheduleLocalNotificationWithIntervalInSeconds(long secondsInterval, string alertBody, string alertKey);

    [DllImport("__Internal")]
    private static extern void _CancelLocalNotificationWithKey(string alertKey);
	#endif
    #endregion

    #region FIELDS
    private HttpClient m_httpClient;
    public static bool isRegisteredToHPN;
    public static bool isRegisteredToAPNS = false;
    #endregion

    #region EVENTS
    public delegate void OnMsgCode(bool _success, int _state, int _msgcode);
    public event OnMsgCode PushMsgCodeCallback;
    #endregion

	#region PROPERTIES
	public static bool pushEnabled{set{PushNotificationsProvider.isRegisteredToAPNS = value;}}
	#endregion
	
    #region METHODS
    public void Init(string objectName)
    {
#if UNITY_IPHONE
        SetPushObjectName(objectName);
#else
        Debug.LogWarning("Called PushNotificationsProvider.Init with no support for native iOS");
#endif

    }

	private void SetPushObjectName(string gameObjectName) 
	{
		Debug.Log("OBJECty name is: " + gameObjectName);
		#if UNITY_IPHONE
        _SetPushObjectName(gameObjectName);
		#endif
	}

	
    public static void RegisterToPushNotifications()
    {
		#if UNITY_IPHONE
        _RegisterToPushNotifications();
		#endif
    }

    public static void DeregisterFromPushNotifications()
    {
		#if UNITY_IPHONE
        _DeregisterFromPushNotifications();	
		#endif
    }

    public static void ScheduleLocalNotificationWithIntervalInSeconds(long secondsInterval, string alertBody, string alertKey)
    {
#if UNITY_IPHONE
        _ScheduleLocalNotificationWithIntervalInSeconds(secondsInterval, alertBody, alertKey);
#else
        Debug.LogWarning("Called PushNotificationsProvider.ScheduleLocalNotificationWithIntervalInSeconds with no support for native iOS");
#endif
    }

    public static void CancelLocalNotificationWithKey(string alertKey)
    {
#if UNITY_IPHONE
        _CancelLocalNotificationWithKey(alertKey);
#else
        Debug.LogWarning("Called PushNotificationsProvider.CancelLocalNotificationWithKey with no support for native iOS");
#endif
    }

    private void BeginRegisterDeviceToHouston()
    {
    }

    private void EndRegisterDeviceToHouston(IAsyncResult asyncResult)
    {
    }

    public void MessageCodeResult(bool _success, int _state, int _msgcode)
    {
        if (null == PushMsgCodeCallback)
        {
            return;
        }

        PushMsgCodeCallback(_success, _state, _msgcode);
    }

	public void OnPushNativeMessage(string _jsonMessage) {
	}
	
    public void onLocalNotificationsReceived(string payload)
    {
    }

    public void onPushNotificationsReceived(string payload)
    {
    }
    #endregion
}
