using System;
using UnityEngine;

namespace SolraDor.Utils
{
    /// <summary>
    /// Base class for singleton types. 
    /// All the types that derives from <see cref="Singleton{T}"/> will have only one instance for the entire game.
    /// </summary>
    public abstract class Singleton<T> where T : Singleton<T>, new()
    {
        #region Private Members
        /// <summary>
        /// Singleton instance of the service.
        /// </summary>
        static T m_Instance = default(T);
        #endregion

        /// <summary>
        /// Create the singleton instance.
        /// </summary>
        public static void Initialize()
        {
            // Creates an instance only when none exists; further calls keep the same one.
            if (m_Instance == null)
            {
                m_Instance = new T();
            }
        }

        /// <summary>
        /// Destroy the singleton instance
        /// </summary>
        public static void Shutdown()
        {
            if (m_Instance != null)
            {
                // OnDestroy runs while Instance still returns this object.
                m_Instance.OnDestroy();
                // After this, the next use of Instance creates a new object.
                m_Instance = default(T);
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources
        /// </summary>
        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Accessor to singleton instance.
        /// </summary>
        public static T Instance
        {
            get
            {
                // Reading Instance creates the object; IsAvailable checks without creating it.
                Initialize();
                return m_Instance;
            }
        }

        /// <summary>
        /// Singleton instance has been created.
        /// </summary>
        public static Boolean IsAvailable { get { return m_Instance != null; } }

        #region Constructor/Destructor
        protected Singleton()
        {
        }
        #endregion // Constructor/Destructor
    } // class Singleton
} // namespace SolraDor.Utils
