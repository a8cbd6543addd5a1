using UnityEngine;

/// Used to broadcast the start event of an animation to other components as a sound listeners
[RequireComponent(typeof(AnimatorDataController))]
public class AnimatorSoundStart : MonoBehaviour, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    private AnimatorDataController m_animatorDataController;

    void Awake()
    {
        m_animatorDataController = GetComponent<AnimatorDataController>();
    }

    /// <summary>
    /// Registration is explicit: nothing listens until Attach is called.
    /// </summary>
    public void Attach()
    {
        if (null != m_animatorDataController)
            m_animatorDataController.RegisterEventListener(this);
    }

    public void Detach()
    {
        if (null != m_animatorDataController)
            m_animatorDataController.RemoveAnimatorEventListener(this);
    }

    /// <summary>
    /// Unregisters so the data controller no longer holds a destroyed listener.
    /// </summary>
    void OnDestroy()
    {
        Detach();
    }
}
