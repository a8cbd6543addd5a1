using System;
using System.Collections.Generic;

namespace SolraDor
{
    /// <summary>
    /// Keeps one instance of each manager type, made on its first request.
    /// </summary>
    public static class SingletonManager
    {
        private static readonly Dictionary<Type, object> s_instances = new Dictionary<Type, object>();

        public static T Get<T>() where T : class, new()
        {
            lock (s_instances)
            {
                object instance;
                if (!s_instances.TryGetValue(typeof(T), out instance))
                {
                    instance = new T();
                    s_instances.Add(typeof(T), instance);
                }
                return (T)instance;
            }
        }
    }
}
