using Assets.Scripts.UI.TweenHandling;
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    /// <summary>
    /// Plays the tweens of a widget's TweenHandler forward (to show it) or in reverse (to hide it).
    /// </summary>
    public class UITweenHelper : MonoBehaviour
    {
        [SerializeField]
        private TweenHandler m_tweenHandler;

        private TweenHandler Handler
        {
            get
            {
                if (m_tweenHandler == null)
                {
                    m_tweenHandler = GetComponent<TweenHandler>();
                }
                return m_tweenHandler;
            }
        }

        public void StartFwTween()
        {
            if (Handler != null)
            {
                Handler.StartTweeningForward();
            }
        }

        public void StartRvTween()
        {
            if (Handler != null)
            {
                Handler.StartTweeningReverse();
            }
        }
    }
}
