using System;
using System.Collections.Generic;

namespace Assets.Scripts.Mission.ApplicationLogic
{
    /// <summary>
    /// The application's context: the properties its modules registered, initialized together once all have registered
    /// </summary>
    public class ApplicationContext
    {
        private readonly List<Action> m_PropertyInitializers = new List<Action>();

        public void RegisterProperty(Action _initializer)
        {
            m_PropertyInitializers.Add(_initializer);
        }

        public void InitProperties()
        {
            foreach (Action initializer in m_PropertyInitializers)
            {
                initializer();
            }
        }
    }
}
