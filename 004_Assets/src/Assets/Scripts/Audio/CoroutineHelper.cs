namespace Assets.Scripts.Audio
{
    using System.Collections;
    using UnityEngine;

    /// <summary>
    /// Runs coroutines of plain classes on a behaviour that lives as long as the game.
    /// </summary>
    public static class CoroutineHelper
    {
        /// <summary> The behaviour the coroutines run on. </summary>
        public sealed class Host : MonoBehaviour
        {
        }

        private static Host s_host;

        public static Coroutine CreateAndStart(IEnumerator _routine)
        {
            if (s_host == null)
            {
                GameObject go = new GameObject("CoroutineHelper");
                Object.DontDestroyOnLoad(go);
                s_host = go.AddComponent<Host>();
            }
            return s_host.StartCoroutine(_routine);
        }
    }
}
