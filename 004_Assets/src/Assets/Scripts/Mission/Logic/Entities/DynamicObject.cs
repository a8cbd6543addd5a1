using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// A level object whose drawing the camera switches on and off (culling, outlines); every enabled one is
    /// in the aggregator.
    /// </summary>
    public class DynamicObject : EntityBase
    {
        /// <summary>
        /// The dynamic objects of the level, by instance id.
        /// </summary>
        public class DynamicObjectAggregator
        {
            private readonly Dictionary<int, DynamicObject> m_objects = new Dictionary<int, DynamicObject>();

            /// <summary> The number of objects whose visibility the camera tracks. </summary>
            public int VisibilityCount
            {
                get { return m_objects.Count; }
            }

            public Enumerator GetEnumerator()
            {
                return new Enumerator(m_objects.GetEnumerator());
            }

            internal void Add(DynamicObject _object)
            {
                m_objects[_object.GetInstanceID()] = _object;
            }

            internal void Remove(DynamicObject _object)
            {
                m_objects.Remove(_object.GetInstanceID());
            }
        }

        /// <summary>
        /// Walks the aggregator's objects.
        /// </summary>
        public struct Enumerator : IDisposable
        {
            private Dictionary<int, DynamicObject>.Enumerator m_inner;

            internal Enumerator(Dictionary<int, DynamicObject>.Enumerator _inner)
            {
                m_inner = _inner;
            }

            public KeyValuePair<int, DynamicObject> Current
            {
                get { return m_inner.Current; }
            }

            public bool MoveNext()
            {
                return m_inner.MoveNext();
            }

            public void Dispose()
            {
                m_inner.Dispose();
            }
        }

        /// <summary> The dynamic objects of the level. </summary>
        public static readonly DynamicObjectAggregator Aggregator = new DynamicObjectAggregator();

        [SerializeField]
        private VisibilityConfig.Value.EVisible m_visibility = VisibilityConfig.Value.EVisible.Culled;

        /// <summary> How the camera treats the object's visibility. </summary>
        public VisibilityConfig.Value.EVisible Visibility
        {
            set { m_visibility = value; }
            get { return m_visibility; }
        }

        /// <summary> The world bounds of the object's renderers (its position when it has none). </summary>
        public Bounds WorldBounds
        {
            get
            {
                Renderer[] renderers = GetComponentsInChildren<Renderer>();
                if (renderers.Length == 0)
                {
                    return new Bounds(transform.position, Vector3.zero);
                }

                Bounds bounds = renderers[0].bounds;
                for (int i = 1; i < renderers.Length; ++i)
                {
                    bounds.Encapsulate(renderers[i].bounds);
                }
                return bounds;
            }
        }

        /// <summary> Draws the object. </summary>
        public void Enable()
        {
            SetRenderersEnabled(true);
        }

        /// <summary> Stops drawing the object. </summary>
        public void Disable()
        {
            SetRenderersEnabled(false);
        }

        protected void SetRenderersEnabled(bool _enabled)
        {
            foreach (Renderer renderer in GetComponentsInChildren<Renderer>())
            {
                renderer.enabled = _enabled;
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Aggregator.Add(this);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            Aggregator.Remove(this);
        }
    }
}
