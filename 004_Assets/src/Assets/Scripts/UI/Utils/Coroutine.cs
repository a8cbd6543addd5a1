/*
 * Wraps an enumerator so that each step stores the last yielded value of type T; any exception
 * thrown is stored as well and then rethrown.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public class Coroutine<T>
    {
        private T m_result;
        private System.Exception m_exception;

        public UnityEngine.Coroutine coroutine { get; set; }

        private IEnumerator Wrap(IEnumerator _wrapped)
        {
            while (true)
            {
                object current;
                try
                {
                    if (_wrapped.MoveNext() == false)
                    {
                        yield break;
                    }
                    current = _wrapped.Current;
                }
                catch (System.Exception ex)
                {
                    m_exception = ex;
                    throw;
                }

                if (current is T) m_result = (T)current;
                // yield return sits outside the try because C# forbids it inside a try block that
                // has a catch.
                yield return current;
            }
        }
    }
}
