/*
 * Fixed-size pool whose objects are made on first use instead of in the constructor. Fill runs in
 * Current, ShuffleChannels and SwitchChannelsTo and tops the pool up to its capacity. It takes
 * objects first from the construct enumerator. Once that runs out, it adds a T component to a new
 * GameObject when T is a Component, and otherwise uses new T(). Each entry carries a pooled flag,
 * set when the entry is made and again by Free. The readers return objects in pool order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Audio
{
    public class PoolEnumeratorConstruct<T> where T : class, new() 
    {
        /// <summary>
        /// Called once, in the constructor; Fill then draws from the returned enumerator lazily.
        /// </summary>
        public delegate IEnumerator<T> Construct();

        public class SwapCondition
        {
            public delegate bool SwapConditionDelegate(List<T> _list, out T _tSwap);

            public SwapConditionDelegate Condition;
            public object CompareObj;

            /// <summary> Tells whether the channels are free to be swapped for a new sound. </summary>
            public Func<T[], bool> IsFree;

            public SwapCondition()
            {
            }

            public SwapCondition(Func<T[], bool> _isFree)
            {
                IsFree = _isFree;
            }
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
            m_capacity = _capacity;
            // A negative capacity makes this List constructor throw ArgumentOutOfRangeException; a
            // capacity of zero gives a pool that stays empty.
            m_objects = new List<ObjIsPooledPair>(_capacity);
            m_constructEnumerator = _construct != null ? _construct() : null;
        }

        /// <summary> The first object of the pool (made on first use). </summary>
        public T Current
        {
            get
            {
                Fill();
                // Null when the capacity is zero.
                return m_objects.Count > 0 ? m_objects[0].Obj : null;
            }
        }

        public void Free(T _objToPool)
        {
            foreach (ObjIsPooledPair pair in m_objects)
            {
                // Matching is by reference and covers every entry; passing an object that is not
                // from the pool changes nothing.
                if (pair.Obj == _objToPool)
                {
                    pair.IsPooled = true;
                }
            }
        }

        /// <summary> Makes the pool's objects and goes over them, to set each up. </summary>
        public IEnumerator<T> ShuffleChannels()
        {
            Fill();
            // The enumerator runs over a copy of the objects, so adding to the pool later does not
            // disturb an enumeration already in progress.
            List<T> objects = new List<T>(m_objects.Count);
            foreach (ObjIsPooledPair pair in m_objects)
            {
                objects.Add(pair.Obj);
            }
            return objects.GetEnumerator();
        }

        /// <summary> Goes over the pool's channels (objects that are audio sources). </summary>
        public SwitchChannelsToEnumerator SwitchChannelsTo(SwapCondition _condition)
        {
            Fill();
            List<AudioSource> channels = new List<AudioSource>(m_objects.Count);
            foreach (ObjIsPooledPair pair in m_objects)
            {
                // Objects that are not AudioSources are left out, so when T is not an AudioSource
                // the result wraps an empty list.
                AudioSource channel = pair.Obj as AudioSource;
                if (channel != null)
                {
                    channels.Add(channel);
                }
            }
            return new SwitchChannelsToEnumerator(channels);
        }

        // note: components are made on their own game object
        private void Fill()
        {
            while (m_objects.Count < m_capacity)
            {
                T obj;
                // Once MoveNext returns false, this slot and later ones are made by the branches
                // below.
                if (m_constructEnumerator != null && m_constructEnumerator.MoveNext())
                {
                    obj = m_constructEnumerator.Current;
                }
                else if (typeof(Component).IsAssignableFrom(typeof(T)))
                {
                    // The GameObject is named after the type plus the slot index. Example: the
                    // object for slot 2 of an AudioSource pool sits on a GameObject named
                    // AudioSource2.
                    obj = new GameObject(typeof(T).Name + m_objects.Count).AddComponent(typeof(T)) as T;
                }
                else
                {
                    obj = new T();
                }
                m_objects.Add(new ObjIsPooledPair { Obj = obj, IsPooled = true });
            }
        }
    }
}
