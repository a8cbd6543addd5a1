/*
 * Binds the native _ShowAlertView function, statically linked under "__Internal", and exposes a
 * public ShowAlertView taking a title, message and flag.
 */
using System.Runtime.InteropServices;

public static class BBAlertViewMgr {
    [DllImport("__Internal", EntryPoint = "_ShowAlertView", CharSet = CharSet.Ansi)]
    private static extern void _ShowAlertView(string title, string message, bool showAlert);

    public static void ShowAlertView(string _title, string _message, bool _showAlert) {
    }
}
