namespace Assets.Scripts.UI.NGUIExtensions
{
    using System;
    using System.Collections;
    using UnityEngine;

    public static class MonoBehaviourExtensions
    {
        /// <summary>
        /// Calls the action with the frame count once the next frame has come (after layouts have settled).
        /// </summary>
        public static void EventAfterNextFrame(this MonoBehaviour _behaviour, Action<int> _action)
        {
            // The coroutine runs on this behaviour, so the action never runs if its object is
            // deactivated or destroyed first.
            _behaviour.StartCoroutine(AfterNextFrame(_action));
        }

        /// <summary>
        /// Runs the action on the behaviour now.
        /// </summary>
        public static void Execute(this MonoBehaviour _behaviour, Action<MonoBehaviour> _action)
        {
            // Runs at once, within this call.
            _action(_behaviour);
        }

        private static IEnumerator AfterNextFrame(Action<int> _action)
        {
            // Resumes on the next frame after Update, so the frame count passed is that of the
            // next frame.
            yield return null;
            _action(Time.frameCount);
        }
    }
}
