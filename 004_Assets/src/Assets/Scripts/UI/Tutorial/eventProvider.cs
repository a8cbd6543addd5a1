using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Tutorial
{
    /// <summary>
    /// Keeps the handlers that the tutorial flows register for the events of a UI source type
    /// (a list, a screen...); the source raises them through <see cref="Get{TSource,THandler}"/>.
    /// </summary>
    public class eventProvider
    {
        private static eventProvider s_instance;

        private readonly Dictionary<KeyValuePair<Type, Type>, Delegate> m_handlers = new Dictionary<KeyValuePair<Type, Type>, Delegate>();

        public static eventProvider Instance
        {
            get { return s_instance ?? (s_instance = new eventProvider()); }
        }

        public void Add<TSource, THandler>(THandler _handler) where THandler : class
        {
            var key = new KeyValuePair<Type, Type>(typeof(TSource), typeof(THandler));
            Delegate handlers;
            m_handlers.TryGetValue(key, out handlers);
            m_handlers[key] = Delegate.Combine(handlers, _handler as Delegate);
        }

        public void Remove<TSource, THandler>(THandler _handler) where THandler : class
        {
            var key = new KeyValuePair<Type, Type>(typeof(TSource), typeof(THandler));
            Delegate handlers;
            if (m_handlers.TryGetValue(key, out handlers))
                m_handlers[key] = Delegate.Remove(handlers, _handler as Delegate);
        }

        /// <summary>The handlers registered for the source's event, combined; null when there are none.</summary>
        public THandler Get<TSource, THandler>() where THandler : class
        {
            Delegate handlers;
            m_handlers.TryGetValue(new KeyValuePair<Type, Type>(typeof(TSource), typeof(THandler)), out handlers);
            return handlers as THandler;
        }
    }
}
