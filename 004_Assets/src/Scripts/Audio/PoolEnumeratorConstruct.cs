using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class PoolEnumeratorConstruct<T> where T : class, new() 
    {
        public delegate IEnumerator<T> Construct();

        public class SwapCondition
        {
            public delegate bool SwapConditionDelegate(List<T> _list, out T _tSwap);

            public SwapConditionDelegate Condition;
            public object CompareObj;
        }

        private class ObjIsPooledPair
        {
            public bool IsPooled;

            public T Obj;
        }

        private readonly List<ObjIsPooledPair> m_objects;

        private int m_capacity;

        private IEnumerator<T> m_constructEnumerator;

        public PoolEnumeratorConstruct(int _capacity, Construct _construct = null)
        {
        }

        public void Free(T _objToPool)
        {
        }
    }
}
