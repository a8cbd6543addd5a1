#if UNITY_DEBUG
using System.Diagnostics;
#endif
using UnityEngine;
using Debug = UnityEngine.Debug;
using Logger = SolraDor.Utils.Logger;

namespace SolraDor.Acier
{
    public class MoveInterpreterDecalAnimation : MonoBehaviour
    {
        private const float FadeDuration = 0.4f;

        // current time (linearly 1f .. 0f)
        private float m_time = 0.0f;

        public void StartAnimation()
        {
        }

        void Update()
        {
        }
    }
}
