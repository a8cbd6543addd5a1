// Stand-in for Unity's UnityEngine.AnimationClip: a named clip with a length.
namespace UnityEngine
{
    /// <summary>
    /// Holds clip settings and events; its sampling and curve methods do nothing, while Unity's
    /// pose objects and edit curves.
    /// </summary>
    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
        public bool isLooping { get { return wrapMode == WrapMode.Loop; } }
        public bool humanMotion { get { return false; } }
        public Bounds localBounds { get; set; }
        public AnimationEvent[] events { get; set; } = new AnimationEvent[0];

        public void AddEvent(AnimationEvent evt)
        {
            var list = new System.Collections.Generic.List<AnimationEvent>(events) { evt };
            events = list.ToArray();
        }

        public void SampleAnimation(GameObject go, float time)
        {
        }

        public void SetCurve(string relativePath, System.Type type, string propertyName, AnimationCurve curve)
        {
        }

        public void ClearCurves()
        {
        }
    }
}
