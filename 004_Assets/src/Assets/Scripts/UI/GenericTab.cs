/*
 * Drives one expandable codex tab: its child tabs under SubTabContainer, an arrow rotation, a
 * highlight tween and an entry scale tween. ActivationAnimation expands the tab (highlight, arrow,
 * entry scaled to full, children shown), and DeactivationAnimation reverses each step and hides
 * the children. Both first strip the onFinished delegates from the ScaleTween and AlphaTween event
 * receivers. ActivationAnimation then picks a new receiver and fills its event delegate's
 * parameters according to the receiver's tag. CodexNavigation calls these two methods on tab
 * clicks, and Start shows or hides the children according to activated.
 */
using Assets.Scripts.Database;
using Database;
using UnityEngine;
using System.Collections.Generic;

namespace Assets.Scripts.UI
{
    public class GenericTab : MonoBehaviour
    {
        #region Unity Fields

        // Containers
        public UITable SubTabContainer;

        // Tweeners
        public TweenScale ScaleTween;
        public TweenAlpha AlphaTween;

        // Labels
        public UIExtendedLabel numberOfEntries;
        public UISprite readMarker;
        public UISprite backGround;
        public TweenAlpha Highlight;

        /// <summary>
        /// Hidden from the inspector, so it is set only from code.
        /// </summary>
        [HideInInspector]
        public GameID GameId;

        [SerializeField]
        private TweenScale m_scaleTweenEntry;

        [SerializeField]
        private TweenRotation m_ArrowTween;

        #endregion

        #region Fields

        public UIExtendedLabel Header;
        public string text;
        /// <summary>
        /// Read in Start and by CodexNavigation.GetInitialized; a tab that is not activated has its
        /// children hidden.
        /// </summary>
        public bool activated = false;
        /// <summary>
        /// The codex entry that CodexNavigation.FillInData renders when this tab is current.
        /// </summary>
        public CodexDefinition data;

        /// <summary>
        /// True while an activation or deactivation runs; a call made while it is true does
        /// nothing.
        /// </summary>
        private bool m_tweening;

        #endregion

        #region Unity Handling

        private void Awake () 
        {
            m_tweening = false;
        }

        private void Start()
        {
            if (activated == true)
            {
                ActivateChildren();
            }
            else
            {
                DeActivateChildren();
            }
        }

        #endregion

        #region Methods

        public void ActivateChildren()
        {
            // The true argument includes inactive children. This is needed because
            // DeActivateChildren leaves them inactive, and the plain call would then find none of
            // them.
            foreach (GenericTab _obj in SubTabContainer.GetComponentsInChildren<GenericTab>(true))
            {
                _obj.gameObject.SetActive(true);
            }

            // When the scale receiver has an event delegate, every delegate parameter other than
            // the receiver itself has its object's child at index 6 squashed to y 0 over 0.01 s. A
            // parameter whose object has fewer than seven children makes GetChild throw.
            if (ScaleTween.eventReceiver != null && ScaleTween.eventReceiver.GetEventDelegateYam() != null)
            foreach (EventDelegate.Parameter _param in ScaleTween.eventReceiver.GetEventDelegateYam().parameters)
            {
                if (_param.value != ScaleTween.eventReceiver)
                {
                    Debug.Log("supposed to enter");
                    TweenScale.Begin(_param.value.transform.GetChild(6).gameObject, .01f, new Vector3(1.0f, 0.0f, 1.0f));
                }
            }
        }

        public void DeActivateChildren()
        {
            foreach (GenericTab _obj in SubTabContainer.GetComponentsInChildren<GenericTab>(true))
            {
                _obj.gameObject.SetActive(false);

            }
        }

        public void DeactivateSubcontainer()
        {
            // Rotates the arrow's y from 180 to 0; ActivateSubcontainer runs the same tween the
            // other way.
            m_ArrowTween.RemoveByType(false);
            m_ArrowTween.from = new Vector3(0, 180, 00);
            m_ArrowTween.to = new Vector3(0, 0, 0);
            m_ArrowTween.Play(true);
        }

        public void ActivateSubcontainer()
        {
            m_ArrowTween.RemoveByType(false);
            m_ArrowTween.from = new Vector3(0, 0, 0);
            m_ArrowTween.to = new Vector3(0, 180, 00);
            m_ArrowTween.Play(true);
        }


        public void ActivationAnimation()
        {
            // The guard flag is set and cleared within the same call, so it only stops a call that
            // re-enters while this one is still running.
            if (m_tweening == false)
            {
                m_tweening = true;

                // activate highlight
                if (Highlight != null)
                {
                    Highlight.RemoveByType(false);
                    // The highlight runs forward over 0.1 s from 13 to 102; DeactivationAnimation
                    // plays the same pair the other way.
                    Highlight.duration = .1f;
                    Highlight.@from = new Vector3(13, 0, 0);
                    Highlight.to = new Vector3(102, 0, 0);
                    Highlight.Play(true);
                }

                // rotate arrow
                m_ArrowTween.RemoveByType(false);
                // On expand the arrow turns from 180 to 0, the same direction as
                // DeactivateSubcontainer; on collapse it turns from 0 to 180.
                m_ArrowTween.from = new Vector3(0, 180, 0);
                m_ArrowTween.to = new Vector3(0, 0, 0);
                m_ArrowTween.Play(true);


                // clear old references
                if (ScaleTween.eventReceiver != null)
                {
                    // Removing from the last index down keeps the remaining indices valid while
                    // the list shrinks. The receiver's delegate is then cleared so that a new one
                    // can be added below.
                    for (int i = ScaleTween.eventReceiver.onFinished.Count - 1; i >= 0; i--)
                    {
                        EventDelegate _eventDeleget = ScaleTween.eventReceiver.onFinished[i];
                        ScaleTween.eventReceiver.onFinished.Remove(_eventDeleget);
                    }
                    ScaleTween.eventReceiver.SetEventDelegateYam(null);
                    ScaleTween.Finished();

                    // The alpha tween's receiver gets the same backward clearing.
                    for (int i = AlphaTween.eventReceiver.onFinished.Count - 1; i >= 0; i--)
                    {
                        EventDelegate _eventDeleget = AlphaTween.eventReceiver.onFinished[i];
                        AlphaTween.eventReceiver.onFinished.Remove(_eventDeleget);
                    }
                    AlphaTween.Finished();
                }

                // Animation that actually shows the tab list being expanded
                m_scaleTweenEntry.RemoveByType(false);
                // Expands the entry list to full scale over 0.01 s, then shows the child tabs.
                TweenScale.Begin(m_scaleTweenEntry.gameObject, .01f, new Vector3(1.0f, 1.0f, 1.0f));
                ActivateChildren();

                // setup event system
                AlphaTween.eventReceiver = UICamera.currentScheme == UICamera.ControlScheme.Touch ? UICamera.hoveredObject : UICamera.currentCamera.GetComponent<UICamera>().selectedObject;
                if (AlphaTween.eventReceiver != null)
                {
                    ScaleTween.eventReceiver = AlphaTween.eventReceiver;
                    // A fresh event delegate is added so that the tag cases below can fill in its
                    // parameters.
                    ScaleTween.eventReceiver.AddEventDelegateYam();

                    switch (ScaleTween.eventReceiver.tag)
                    {

                        // The ET and ST tags both put this tab into delegate parameter 3 and the
                        // receiver's object into parameter 4, so the delegate needs at least five
                        // parameters.
                        case "ET" :
                        {
                                ScaleTween.eventReceiver.GetEventDelegateYam().parameters[3].value = this;
                                ScaleTween.eventReceiver.GetEventDelegateYam().parameters[4].value = ScaleTween.eventReceiver.gameObject;

                        }
                            break;
                        // A CT receiver collapses the index-6 child of every other parameter's
                        // object, the same as ActivateChildren does.
                        case "CT":
                        {
                            foreach (EventDelegate.Parameter _param in ScaleTween.eventReceiver.GetEventDelegateYam().parameters)
                            {
                                if (_param.value != ScaleTween.eventReceiver )
                                {
                                    Debug.Log("supposed to enter");
                                    TweenScale.Begin(_param.value.transform.GetChild(6).gameObject, .01f, new Vector3(1.0f, 0.0f, 1.0f));
                                }
                            }
                        }
                            break;
                        case "ST" :
                            {
                                ScaleTween.eventReceiver.GetEventDelegateYam().parameters[3].value = this;
                                ScaleTween.eventReceiver.GetEventDelegateYam().parameters[4].value = ScaleTween.eventReceiver.gameObject;
                            }
                            break;
                        // Any other tag only logs an error; the highlight, arrow and entry tweens
                        // above have already run.
                        default :
                        {
                            Debug.LogError("********** UNKOWN CONDITION **********");
                        }
                            break;
                    }
                }
                m_tweening = false;
            }
        }

        public void DeactivationAnimation()
        {
            if (m_tweening == false)
            {
                m_tweening = true;


                // remove event delegate
                if (ScaleTween.eventReceiver != null && ScaleTween.eventReceiver.onFinished != null)
                {
                    for (int i = ScaleTween.eventReceiver.onFinished.Count - 1; i >= 0; i--)
                    {
                        EventDelegate _eventDeleget = ScaleTween.eventReceiver.onFinished[i];
                        ScaleTween.eventReceiver.onFinished.Remove(_eventDeleget);
                    }
                    ScaleTween.eventReceiver.SetEventDelegateYam(null);
                    ScaleTween.Finished();
                }

                if (AlphaTween.eventReceiver != null && AlphaTween.eventReceiver.onFinished != null)
                {
                    for (int i = AlphaTween.eventReceiver.onFinished.Count - 1; i >= 0; i--)
                    {
                        EventDelegate _eventDeleget = AlphaTween.eventReceiver.onFinished[i];
                        AlphaTween.eventReceiver.onFinished.Remove(_eventDeleget);
                    }
                    AlphaTween.Finished();
                }

                // deactivate highlight
                if (Highlight != null)
                {
                    Highlight.RemoveByType(false);
                    Highlight.duration = .1f;
                    // The highlight plays back from 102 to 13 over 0.1 s.
                    Highlight.@from = new Vector3(102, 0, 0);
                    Highlight.to = new Vector3(13, 0, 0);
                    Highlight.Play(true);
                }

                // rotate arrow
                m_ArrowTween.RemoveByType(false);
                m_ArrowTween.from = new Vector3(0, 0, 0);
                m_ArrowTween.to = new Vector3(0, 180, 0);
                m_ArrowTween.Play(true);



                m_scaleTweenEntry.RemoveByType(false);
                // A zero duration makes the entry list's collapse immediate, unlike the 0.01 s
                // expand.
                m_scaleTweenEntry.duration = 0f;
                TweenScale.Begin(m_scaleTweenEntry.gameObject, 0.0f, new Vector3(1.0f, 0.0f, 1.0f));
                // Children are hidden last, then m_tweening is cleared for the next call.
                DeActivateChildren();
                m_tweening = false;
            }
        }

    #endregion
    }
}
