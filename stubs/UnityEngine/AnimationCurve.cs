// Stand-in for Unity's UnityEngine.AnimationCurve: Hermite interpolation between keys, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keys stay sorted by time; Evaluate wraps out-of-range times for Loop or PingPong, else
    /// clamps to the end key, and otherwise blends the two bracketing keys.
    /// </summary>
    [Serializable]
    public class AnimationCurve
    {
        private List<Keyframe> m_keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            m_keys = keys.OrderBy(k => k.time).ToList();
        }

        public AnimationCurve() : this(new Keyframe[0])
        {
        }

        public Keyframe[] keys
        {
            get { return m_keys.ToArray(); }
            set { m_keys = value.OrderBy(k => k.time).ToList(); }
        }

        public Keyframe this[int index]
        {
            get { return m_keys[index]; }
        }

        public int length
        {
            get { return m_keys.Count; }
        }

        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        public float Evaluate(float time)
        {
            if (m_keys.Count == 0)
            {
                return 0f;
            }
            Keyframe first = m_keys[0], last = m_keys[m_keys.Count - 1];
            float span = last.time - first.time;
            if (span > 0f && (time > last.time && (postWrapMode == WrapMode.Loop || postWrapMode == WrapMode.PingPong)
                || time < first.time && (preWrapMode == WrapMode.Loop || preWrapMode == WrapMode.PingPong)))
            {
                WrapMode mode = time > last.time ? postWrapMode : preWrapMode;
                float t = time - first.time;
                time = first.time + (mode == WrapMode.Loop ? Mathf.Repeat(t, span) : Mathf.PingPong(t, span));
            }
            if (time <= first.time)
            {
                return first.value;
            }
            if (time >= last.time)
            {
                return last.value;
            }
            int i = 1;
            while (m_keys[i].time < time)
            {
                i++;
            }
            Keyframe a = m_keys[i - 1], b = m_keys[i];
            float dt = b.time - a.time;
            float s = (time - a.time) / dt;
            float s2 = s * s, s3 = s2 * s;
            float h00 = 2f * s3 - 3f * s2 + 1f, h10 = s3 - 2f * s2 + s, h01 = -2f * s3 + 3f * s2, h11 = s3 - s2;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
            {
                return a.value;
            }
            return h00 * a.value + h10 * a.outTangent * dt + h01 * b.value + h11 * b.inTangent * dt;
        }

        public int AddKey(float time, float value)
        {
            return AddKey(new Keyframe(time, value));
        }

        public int AddKey(Keyframe key)
        {
            if (m_keys.Any(k => k.time == key.time))
            {
                return -1;
            }
            m_keys.Add(key);
            m_keys = m_keys.OrderBy(k => k.time).ToList();
            return m_keys.IndexOf(key);
        }

        public int MoveKey(int index, Keyframe key)
        {
            // If another key already holds the new time, the old key stays removed and -1 comes
            // back, where Unity reinserts at the old key's time.
            m_keys.RemoveAt(index);
            return AddKey(key);
        }

        public void RemoveKey(int index)
        {
            m_keys.RemoveAt(index);
        }

        /// <summary>
        /// The weight is ignored and both tangents take the neighbours' slope, where Unity applies
        /// the weight.
        /// </summary>
        public void SmoothTangents(int index, float weight)
        {
            if (index <= 0 || index >= m_keys.Count - 1)
            {
                return;
            }
            Keyframe prev = m_keys[index - 1], next = m_keys[index + 1], k = m_keys[index];
            float slope = (next.value - prev.value) / (next.time - prev.time);
            k.inTangent = slope;
            k.outTangent = slope;
            m_keys[index] = k;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float slope = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, slope), new Keyframe(timeEnd, valueEnd, slope, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value)
        {
            return new AnimationCurve(new Keyframe(timeStart, value, 0f, 0f), new Keyframe(timeEnd, value, 0f, 0f));
        }
    }
}
