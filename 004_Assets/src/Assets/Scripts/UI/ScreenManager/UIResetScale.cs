/*
 * Component with one public, parameterless ResetScale method, so an event delegate or another
 * script can call it.
 */
using UnityEngine;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UIResetScale : MonoBehaviour
    {
        public void ResetScale()
        {
        }
    }
}
