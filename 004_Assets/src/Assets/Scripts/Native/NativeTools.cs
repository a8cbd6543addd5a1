using System.Collections.Generic;
using System.Runtime.InteropServices;
using Assets.Scripts.Network.Support;
using UnityEngine;

namespace Assets.Scripts.Native
{
    public static class NativeTools
    {
        private static Dictionary<string, int> MonthMap = new Dictionary<string, int>
        {
            { "Jan", 1 },
            { "Feb", 2 },
            { "Mar", 3 },
            { "Apr", 4 },
            { "May", 5 },
            { "Jun", 6 },
            { "Jul", 7 },
            { "Aug", 8 },
            { "Sep", 9 },
            { "Oct", 10 },
            { "Nov", 11 },
            { "Dec", 12 }
        };

#if UNITY_IOS && !UNITY_EDITOR
        [DllImport("__Internal")]
        private static extern string _getPreferredLanguage();

        [DllImport("__Internal")]
        private static extern string _getLocaKey();

        [DllImport("__Internal")]
        private static extern void _CopyToClipboard(string _strToCopy);

        [DllImport("__Internal")]
        private static extern bool _SetStringInKeyStore(string _key, string _value);

        [DllImport("__Internal")]
        private static extern string _GetStringFromKeyStore(string _key);

        [DllImport("__Internal")]
        private static extern bool _DeleteStringFromKeyStore(string _key);

        [DllImport("__Internal")]
        private static extern ulong _getFreeDiskspace();

		[DllImport ("__Internal")]
		private static extern void _InitGimpliTracking();
#endif


        public static void CopyToClipboard(string _strToCopy)
        {
#if UNITY_IOS && !UNITY_EDITOR
            _CopyToClipboard(_strToCopy);
#elif UNITY_STANDALONE_WIN && !UNITY_EDITOR             
            InputField.WindowsCopyToClipboard(_strToCopy);
#endif
        }

        public static void SendMail(ESupportQueue _queue = ESupportQueue.Other, string _subject = null, string _body = null)
        {

        }

        public static void InitGimpliTracking () 
        {
		#if UNITY_IOS && !UNITY_EDITOR
			_InitGimpliTracking();
		#endif
        }

    }
}
