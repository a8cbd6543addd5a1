using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Animator parameter hashes, and the static state machine data of each animator controller, made once per
/// controller.
/// </summary>
public class AnimatorHelper
{
    /// <summary>
    /// Hashed once at type load, so callers use the int rather than hashing the string each time.
    /// </summary>
    public static readonly int IDLE_PARKOUR_IS_THROWING_WEAPON = Animator.StringToHash("IdleParkourIsThrowingWeapon");

    private static readonly AnimatorHelper s_instance = new AnimatorHelper();

    /// <summary>
    /// Keyed by controller name: controllers sharing a name share one static machine.
    /// </summary>
    private readonly Dictionary<string, AnimatorStateMachineStatic> m_StateMachines = new Dictionary<string, AnimatorStateMachineStatic>();

    public static AnimatorHelper Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// The static state machine of the animator's controller; made on first use.
    /// </summary>
    public AnimatorStateMachineStatic GetOrCreate(Animator _animator)
    {
        // A null animator or one without a controller maps to string.Empty, so all such animators
        // share one entry.
        string name = _animator != null && _animator.runtimeAnimatorController != null ? _animator.runtimeAnimatorController.name : string.Empty;
        AnimatorStateMachineStatic stateMachine;
        if (!m_StateMachines.TryGetValue(name, out stateMachine))
        {
            stateMachine = new AnimatorStateMachineStatic(name);
            m_StateMachines[name] = stateMachine;
        }
        return stateMachine;
    }
}
