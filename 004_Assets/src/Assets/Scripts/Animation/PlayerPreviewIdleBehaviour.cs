/*
 * Unity component with Awake, OnEnable, OnDisable and Update message methods that holds a minimum
 * and maximum idle time, the time of the next idle change, the next IdleType and two idle state
 * hashes. OnStateEntered matches the StateEventArgs handler signature used by
 * AnimatorStateMachine's StateEntered and AddOnEnter. All method bodies are empty.
 */
using Assets.Scripts.Mission.Logic;
using UnityEngine;

namespace Assets.Scripts.Animation
{
  /// <summary>
  /// RequireComponent makes Unity add an AnimationController to the GameObject when this component
  /// is added, and blocks removing it while this one is present.
  /// </summary>
  [RequireComponent(typeof (AnimationController))]
  public class PlayerPreviewIdleBehaviour : MonoBehaviour
  {
    private readonly AnimatorStateMachineStatic.StateHashValue PlayerIdleLeft;
    private readonly AnimatorStateMachineStatic.StateHashValue PlayerIdleRight;
    private float m_idleTimeMin;
    private float m_idleTimeMax;
    private float m_nextIdleChange;
    private IdleType m_nextIdleType;
    private AnimationController m_animationController;

    private void Awake()
    {
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void OnStateEntered(object _sender, AnimatorStateMachine.StateEventArgs _args)
    {
    }

    private void OnEnterSpecialIdle()
    {
    }

    private void OnEnterBaseIdle()
    {
    }

    private void Update()
    {
    }
  }
}
