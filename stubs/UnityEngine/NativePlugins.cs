// Stand-in for Unity's linking of the native iOS plugins: [DllImport("__Internal")] reaches the plugins'
// stand-in (stubs/NativeIOS, libNativeIOS.so next to the program), which answers through UnitySendMessage;
// as in Unity, those messages reach the named GameObject on the main thread, at the next frame.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Loader;

namespace UnityEngine
{
    /// <summary>
    /// Resolves only the name __Internal. It loads the library once from the program's directory
    /// and registers the queueing callback before returning the handle. If the file is absent or
    /// fails to load, resolution yields zero and the runtime's usual DllImport failure follows.
    /// DeliverMessages drains the queue in arrival order.
    /// </summary>
    internal static class NativePlugins
    {
        private const string c_internal = "__Internal";
        private const string c_library = "libNativeIOS.so";

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendMessageCallback(string _gameObjectName, string _methodName, string _message);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SetSendMessage(IntPtr _sendMessage);

        private static readonly SendMessageCallback s_sendMessage = UnitySendMessage;
        private static readonly ConcurrentQueue<string[]> s_messages = new ConcurrentQueue<string[]>();
        private static IntPtr s_library;

        [ModuleInitializer]
        internal static void Register()
        {
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += Resolve;
        }

        private static IntPtr Resolve(Assembly _assembly, string _name)
        {
            if (_name != c_internal)
            {
                return IntPtr.Zero;
            }
            if (s_library == IntPtr.Zero)
            {
                IntPtr library;
                string path = Path.Combine(AppContext.BaseDirectory, c_library);
                if (!File.Exists(path) || !NativeLibrary.TryLoad(path, out library))
                {
                    return IntPtr.Zero;
                }
                SetSendMessage set = Marshal.GetDelegateForFunctionPointer<SetSendMessage>(NativeLibrary.GetExport(library, "UnityStandIn_SetSendMessage"));
                set(Marshal.GetFunctionPointerForDelegate(s_sendMessage));
                s_library = library;
            }
            return s_library;
        }

        private static void UnitySendMessage(string _gameObjectName, string _methodName, string _message)
        {
            s_messages.Enqueue(new[] { _gameObjectName, _methodName, _message });
        }

        /// <summary>Delivers the messages the native side sent since the last frame.</summary>
        internal static void DeliverMessages()
        {
            string[] message;
            while (s_messages.TryDequeue(out message))
            {
                GameObject target = GameObject.Find(message[0]);
                if (target == null)
                {
                    Debug.LogWarning("SendMessage: object " + message[0] + " not found!");
                    continue;
                }
                target.SendMessage(message[1], message[2]);
            }
        }

        internal static void Clear()
        {
            s_messages.Clear();
        }
    }
}
