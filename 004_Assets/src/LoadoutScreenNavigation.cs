/*
 * Runs the loadout screen's opening transition. Start resets the tweens and collapses the object
 * to zero scale. OnClicked disables the component, resets its rotation, plays the position tweens
 * of both bodies and the difficulty indicator, and points the scale tween at this transform and
 * plays it. A coroutine enables the component again after m_delay seconds.
 */
using System.Collections;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

public class LoadoutScreenNavigation : MonoBehaviour
{
    [SerializeField]
    private GameObject m_InfoButton;

    [SerializeField]
    private GameObject m_Body1;

    [SerializeField]
    private GameObject m_Body2;

    [SerializeField]
    private TweenRotation m_TweenscaleRef;

    [SerializeField]
    private TweenRotation m_headerRotationTween;

    [SerializeField]
    private GameObject difficultyIndicator;

    [SerializeField]
    private UIScreen m_Screen;

    private float m_delay;

    private void Start()
    {
        // GetComponentInChildren also checks the info button itself. Without a tweener this line
        // throws.
        m_InfoButton.GetComponentInChildren<UITweener>().ForceInactive();

        // The tween may have been started elsewhere, so it is switched off and on again.
        if (m_TweenscaleRef != null)
        {
            m_TweenscaleRef.enabled = false;
            m_TweenscaleRef.enabled = true;
        }

        if (m_headerRotationTween != null)
        {
            m_headerRotationTween.ForceInactive();
        }

        // The object stays at zero scale until the scale tween plays.
        transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
    }

    private void OnClicked()
    {
        if (m_InfoButton.GetComponentInChildren<UITweener>() != null)
        {
            // Disabling the component does not stop the coroutine started below. Coroutines run on
            // until the object is deactivated or destroyed.
            enabled = false;

            // _momentum is true only when the info button has no tweener. The check above found
            // one, so here it is false: isEnabled is left unchanged and the UIButton component is
            // disabled.
            bool _momentum = m_InfoButton.GetComponentInChildren<UITweener>() == null;
            // The rotation is reset before the tweens start, so they begin from no rotation.
            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            StartCoroutine(EnableNavigator());

            if (_momentum)
            {
                m_InfoButton.GetComponent<UIButton>().isEnabled = false;
            }

            m_InfoButton.GetComponent<UIButton>().enabled = _momentum;
            m_InfoButton.GetComponentInChildren<UITweener>().ForceInactive();

            if (m_headerRotationTween != null)
            {
                m_headerRotationTween.ForceInactive();
            }

            if (m_TweenscaleRef != null)
            {
                m_TweenscaleRef.aimedTransform = transform;
                m_TweenscaleRef.easeType = TweenBase.AnimationPlayType.AnimationWithEase;
                m_Body1.GetComponent<TweenPosition>().ForcePlay();
                m_Body2.GetComponent<TweenPosition>().ForcePlay();
                difficultyIndicator.GetComponent<TweenPosition>().ForcePlay();
                m_TweenscaleRef.ForcePlay();
            }
        }
    }

    private IEnumerator EnableNavigator()
    {
        // m_delay is not assigned in this class and starts at 0, so this waits WaitForSeconds(0).
        yield return new WaitForSeconds(m_delay);

        // The component is enabled again only if it is still disabled.
        if (!enabled)
        {
            enabled = true;
        }
    }
}
