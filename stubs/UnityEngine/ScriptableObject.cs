// Stand-in for Unity's UnityEngine.ScriptableObject: created by CreateInstance, which sends Awake and
// OnEnable (private ones too).
using System;
using System.Reflection;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = string.Empty;
            so.Send("Awake");
            so.Send("OnEnable");
            return so;
        }

        public static ScriptableObject CreateInstance(string className)
        {
            return CreateInstance(PlayerLoop.FindType(className));
        }

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        internal void Send(string message)
        {
            for (Type t = GetType(); t != null && t != typeof(ScriptableObject); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    try
                    {
                        m.Invoke(this, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        PlayerLoop.Report(e.InnerException ?? e);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Does nothing here; in the Unity Editor it marks the object as changed so that it gets
        /// saved.
        /// </summary>
        public void SetDirty()
        {
        }
    }
}
