// Stand-in for Unity's UnityEngine.AsyncOperation: an operation a coroutine can wait for.
using System;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal string m_sceneName;
        internal bool m_additive;
        private bool m_isDone;

        public bool isDone
        {
            get { return m_isDone; }
        }

        public float progress
        {
            // This steps straight between fixed values here, while Unity's progress climbs as
            // loading runs.
            get { return m_isDone ? 1f : (allowSceneActivation ? 0f : 0.9f); }
        }

        public int priority { get; set; }

        public bool allowSceneActivation { get; set; } = true;

        public event Action<AsyncOperation> completed;

        internal void Complete()
        {
            m_isDone = true;
            completed?.Invoke(this);
        }
    }
}
