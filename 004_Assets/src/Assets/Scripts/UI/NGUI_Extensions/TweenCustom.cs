/*
 * UITweener that drives no property of its own. On each update it passes the tween factor to the
 * OnCustomUpdate delegate, so the caller supplies the effect.
 */
namespace Assets.Scripts.UI.NGUI_Extensions
{
    using UnityEngine;

    public class TweenCustom : UITweener
    {
        public delegate void OnCustomUpdateDelegate(float _factor);

        public OnCustomUpdateDelegate OnCustomUpdate;

        protected override void OnUpdate(float factor, bool isFinished)
        {
            // With no delegate assigned, updates do nothing rather than throwing.
            if (OnCustomUpdate != null)
            {
                OnCustomUpdate(factor);
            }
        }
    }
}
