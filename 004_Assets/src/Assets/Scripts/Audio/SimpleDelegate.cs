namespace Assets.Scripts.Audio
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Callbacks that take loosely typed arguments, declared with the types they expect.
    /// </summary>
    public class SimpleDelegate
    {
        public delegate void Callback(params object[] _objects);

        private readonly Type[] m_argumentTypes;

        private readonly List<Callback> m_callbacks = new List<Callback>();

        public SimpleDelegate(params Type[] _argumentTypes)
        {
            m_argumentTypes = _argumentTypes;
        }

        public void Add(Callback _callback)
        {
            m_callbacks.Add(_callback);
        }

        public void Remove(Callback _callback)
        {
            m_callbacks.Remove(_callback);
        }

        /// <summary> Calls every callback with the arguments; the arguments given must match the declared types. </summary>
        public void Invoke(params object[] _objects)
        {
            for (int i = 0; i < _objects.Length && i < m_argumentTypes.Length; ++i)
            {
                if (_objects[i] != null && !m_argumentTypes[i].IsInstanceOfType(_objects[i]))
                {
                    throw new ArgumentException("SimpleDelegate: argument " + i + " is not a " + m_argumentTypes[i].Name);
                }
            }
            foreach (Callback callback in m_callbacks.ToArray())
            {
                callback(_objects);
            }
        }
    }
}
