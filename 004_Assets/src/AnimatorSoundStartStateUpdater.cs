/*
 * Ties the sibling AnimatorSoundStart's listener registration to this component's enabled state:
 * enabling attaches it to the AnimatorDataController and disabling detaches it. Awake caches both
 * components before OnEnable runs.
 */
using UnityEngine;

[RequireComponent(typeof(AnimatorDataController))]
[RequireComponent(typeof(AnimatorSoundStart))]
public class AnimatorSoundStartStateUpdater : MonoBehaviour
{
    private AnimatorDataController m_animatorDataController;

    private AnimatorSoundStart m_animatorSoundStart;

    void Awake()
    {
        m_animatorDataController = GetComponent<AnimatorDataController>();
        m_animatorSoundStart = GetComponent<AnimatorSoundStart>();
    }

    void OnEnable()
    {
        m_animatorSoundStart.Attach();
    }

    void OnDisable()
    {
        m_animatorSoundStart.Detach();
    }

    public void OnAnimatorMove()
    {
    }
}
