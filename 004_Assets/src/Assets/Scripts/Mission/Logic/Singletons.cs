using System;
using System.Collections.Generic;

namespace Assets.Scripts.Mission.Logic
{
    /// <summary>
    /// The logic's single services, registered and looked up by the interface they serve
    /// </summary>
    public static class Singletons
    {
        private static readonly Dictionary<Type, object> s_Instances = new Dictionary<Type, object>();

        public static void Register<T>(T _instance) where T : class
        {
            s_Instances[typeof(T)] = _instance;
        }

        public static T Get<T>() where T : class
        {
            object instance;
            s_Instances.TryGetValue(typeof(T), out instance);
            return instance as T;
        }
    }
}
