/*
 * Prepares the position tweens of a list of screen elements. On Start it drops elements whose
 * local y is above 2000, then stacks the rest at the first element's position. It then sets up
 * each element's TweenPosition or TweenTransform with a fixed from and to, flat key tangents and a
 * shared duration. Its play flags are taken from OnScreenEnabler's first-start state.
 */
using UnityEngine;

namespace Assets.Scripts.UI
{
    public class TweenManager:MonoBehaviour
    {
        public System.Collections.Generic.List<GameObject> ScreenElements;
        private UITweener m_refTween;

        [SerializeField]
        private float m_overWritePositionTime;


        public void CreateAndUpdateTweenElements(bool _forcePlay, bool _updatePosition)
        {
            m_refTween = null;
            // If an active tween of either kind is found in the scene, Finished() is called on it
            // and it is let go before the elements are set up.
            m_refTween = NGUITools.FindActive<TweenPosition>();
            if (m_refTween == null)
                m_refTween = NGUITools.FindActive<TweenTransform>();
            // The start position is taken before any element moves; with no elements, the loop
            // below does nothing.
            var startPosition = ScreenElements.Count > 0 ? ScreenElements[0].transform.localPosition : Vector3.zero;
            if (m_refTween != null)
            {
                m_refTween.Finished();
                m_refTween = null;
            }

            for (var i = 0; i < ScreenElements.Count; i++)
            {
                if (_updatePosition)
                    ScreenElements[i].transform.localPosition = startPosition;
                m_refTween = ScreenElements[i].GetComponent<TweenPosition>();
                if (m_refTween == null)
                {
                    m_refTween = ScreenElements[i].GetComponent<TweenTransform>();
                }

                if (m_refTween != null && m_refTween.Tweener != null)
                {
                    var tweenPosition = m_refTween as TweenPosition;
                    if (tweenPosition != null)
                    {
                        // Every TweenPosition runs from the origin to 10 units up on local y; when
                        // _updatePosition is set, SetStartToCurrentValue and SetEndToCurrentValue
                        // run after this.
                        tweenPosition.from = new Vector3(0, 0, 0);
                        tweenPosition.to   = new Vector3(0, 10, 0);
                    }

                    if (_updatePosition)
                    {
                        m_refTween.SetStartToCurrentValue();
                        m_refTween.SetEndToCurrentValue();
                        m_refTween.Factor = 0.0f;
                        m_refTween.ResetToBeginning();
                    }
                    if (tweenPosition != null)
                    {
                        var animationClip = tweenPosition.animationCurve.GetAnimationClip();
                        // Each key's out tangent and tangent mode are set to 0 and written back.
                        for (int j = 0; j < tweenPosition.animationCurve.keys.Length; j++)
                        {
                            Keyframe currentKey = animationClip.keys[j];
                            currentKey.outTangent = 0;
                            currentKey.tangentMode = 0;
                            animationClip.SetKeys(currentKey);
                        }
                    }

                    m_refTween.argumentDuration  = m_overWritePositionTime ;
                    // On the screen's first start the tween both plays from the beginning and is
                    // forced to play; later, only _forcePlay forces it.
                    m_refTween.localPlayFromBegin = OnScreenEnabler.Instance.IsFirstStart ;
                    m_refTween.localOnActiveForceTweenPlay = _forcePlay || OnScreenEnabler.Instance.IsFirstStart ;                  
                    
                }
            }
        }

        private void Start()
        {
            Init();
        }

        private void OnDestroy()
        {
            
        }

        private void Init()
        {
            // The loop walks backwards so that removing an element does not shift the ones still
            // to be checked; for example, y values 0, 2500 and 100 leave the first and third.
            for (var i = (ScreenElements.Count - 1); i >= 0; i--)
            {
                if (ScreenElements[i].transform.localPosition.y > 2000)
                    ScreenElements.Remove(ScreenElements[i]);
            }     
            CreateAndUpdateTweenElements(false, true);
        }
    }
}
