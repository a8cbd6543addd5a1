/*
 * Binds two native functions that return the proxy host and port; "__Internal" resolves them
 * inside the app binary itself.
 */
using System.Runtime.InteropServices;

namespace LORNEREX.Mobile.Net {
    public static class iOSNetworkSettingsManager {
        [DllImport("__Internal", EntryPoint = "_GetProxyHost")]
        private static extern string _GetProxyHost();

        [DllImport("__Internal", EntryPoint = "_GetProxyPort")]
        private static extern int _GetProxyPort();
    }
}
