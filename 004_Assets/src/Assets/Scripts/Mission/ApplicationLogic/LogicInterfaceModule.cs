using System;
using System.Collections.Generic;

namespace Assets.Scripts.Mission.ApplicationLogic
{
    /// <summary>
    /// The logic interface's module: the properties the UI reads from the logic, initialized once all have registered
    /// </summary>
    public class LogicInterfaceModule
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
