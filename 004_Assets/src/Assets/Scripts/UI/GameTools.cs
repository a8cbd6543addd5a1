using System;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// Small coroutine helpers of the UI.
    /// </summary>
    public static class GameTools
    {
        /// <summary> A coroutine that calls _action after _seconds. </summary>
        public static IEnumerator Delayed(float _seconds, Action _action)
        {
            yield return new WaitForSeconds(_seconds);
            if (_action != null)
            {
                _action();
            }
        }
    }
}
