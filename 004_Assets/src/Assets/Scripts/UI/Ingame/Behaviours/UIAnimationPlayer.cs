using System;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    /// <summary>
    /// Plays a named animation of its object and calls back once it has played.
    /// </summary>
    public class UIAnimationPlayer : MonoBehaviour
    {
        /// <summary>Plays the animation of this name; _onDone runs once it has played (at once when there is none).</summary>
        public void Play(string _name, Action _onDone)
        {
            UnityEngine.Animation animation = GetComponent<UnityEngine.Animation>();
            AnimationState state = animation != null && animation.Play(_name) ? animation[_name] : null;
            StartCoroutine(CallBackAfter(state != null ? state.length : 0.0f, _onDone));
        }

        private IEnumerator CallBackAfter(float _seconds, Action _onDone)
        {
            yield return new WaitForSeconds(_seconds);
            if (_onDone != null)
            {
                _onDone();
            }
        }
    }
}
