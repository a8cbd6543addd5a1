// Stand-in for Unity's legacy UnityEngine.Animation: plays named clips; a clip that does not loop stops
// after its length in game time.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// StateFor adds the default clip's state on demand; Play restarts one state and stops the
    /// others on its layer, and a finished non-looping state is marked stopped only when isPlaying
    /// or IsPlaying reads it.
    /// </summary>
    public class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_states = new List<AnimationState>();

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool animatePhysics { get; set; }
        public AnimationCullingType cullingType { get; set; }
        public Bounds localBounds { get; set; }

        public AnimationState this[string name]
        {
            get { return m_states.FirstOrDefault(s => s.name == name); }
        }

        public bool isPlaying
        {
            get { return m_states.Any(IsPlayingState); }
        }

        private bool IsPlayingState(AnimationState s)
        {
            if (s.m_playing && s.wrapMode != WrapMode.Loop && s.wrapMode != WrapMode.PingPong && s.wrapMode != WrapMode.ClampForever
                && wrapMode != WrapMode.Loop && s.time >= s.length)
            {
                s.m_playing = false;
            }
            return s.m_playing;
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = this[name];
            return s != null && IsPlayingState(s);
        }

        private AnimationState StateFor(string name)
        {
            AnimationState s = name == null ? m_states.FirstOrDefault() : this[name];
            if (s == null && clip != null && (name == null || name == clip.name))
            {
                AddClip(clip, clip.name);
                s = this[clip.name];
            }
            return s;
        }

        public bool Play() { return Play(clip != null ? clip.name : null, PlayMode.StopSameLayer); }
        /// <summary>
        /// The mode is ignored: this overload stops only the same layer, even for StopAll.
        /// </summary>
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = StateFor(animation);
            if (s == null)
            {
                return false;
            }
            foreach (AnimationState other in m_states)
            {
                if (mode == PlayMode.StopAll || other.layer == s.layer)
                {
                    other.m_playing = false;
                }
            }
            s.m_playing = true;
            s.time = 0f;
            return true;
        }

        /// <summary>
        /// Starts the state at once with no fade, where Unity fades weights over fadeLength.
        /// </summary>
        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); }
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) { Play(animation, PlayMode.StopSameLayer); }
        /// <summary>
        /// Plays at once instead of queuing and returns the stored state, where Unity queues a copy
        /// and returns that.
        /// </summary>
        public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); return this[animation]; }
        public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) { return PlayQueued(animation, queue, mode); }

        public void Stop()
        {
            foreach (AnimationState s in m_states)
            {
                s.m_playing = false;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = this[name];
            if (s != null)
            {
                s.m_playing = false;
            }
        }

        public void Rewind()
        {
            foreach (AnimationState s in m_states)
            {
                s.time = 0f;
            }
        }

        public void Rewind(string name)
        {
            AnimationState s = this[name];
            if (s != null)
            {
                s.time = 0f;
            }
        }

        public void Sample()
        {
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_states.Add(new AnimationState { clip = clip, name = newName, wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
        }

        public void AddClip(AnimationClip clip, string newName, int firstFrame, int lastFrame, bool addLoopFrame = false)
        {
            AddClip(clip, newName);
        }

        public void RemoveClip(string clipName)
        {
            m_states.RemoveAll(s => s.name == clipName);
        }

        public void RemoveClip(AnimationClip clip)
        {
            m_states.RemoveAll(s => s.clip == clip);
        }

        public int GetClipCount()
        {
            return m_states.Count;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = this[name];
            return s != null ? s.clip : null;
        }

        public IEnumerator GetEnumerator()
        {
            return m_states.ToList().GetEnumerator();
        }
    }
}
