// Stand-in for Unity's UnityEngine.Coroutine: a running coroutine, yieldable to wait for its end.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal string m_methodName;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal object m_wait;
        internal int m_waitFrame;
        internal float m_resumeAt;
        internal bool m_done;

        internal Coroutine()
        {
        }
    }
}
