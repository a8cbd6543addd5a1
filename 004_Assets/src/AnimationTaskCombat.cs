/*
 * Declares the combat task, an animator-event listener on the default layer whose parameters carry
 * the combat participant. OnAnimatorEvent answers false to every event.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using Assets.Scripts.Mission.Logic.Combat;

public class AnimationTaskCombat : AnimationTaskBase, IAnimatorEventListener
{
    public bool OnAnimatorEvent(AnimatorEvent _event)
    {
        return false;
    }

    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public CombatParticipant Participant { get; set; }

        public Parameters()
            : base(sTaskType)
        {
        }
    }
    public static readonly AnimationTaskProperties Properties = new AnimationTaskProperties()
    {
        Layer = AnimationTaskManager.ELayer.Default,
        ParametersTemplate = new Parameters()
    };
    #endregion

    public const AnimationTaskType sTaskType = AnimationTaskType.Combat;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    private bool m_rootMotion;

    private CombatParticipant m_participant;

    /// <summary>
    /// Readable by other code, but settable only inside this class.
    /// </summary>
    public bool Dead
    {
        private set;
        get;
    }

    public void OnExitCombat(bool _dead)
    {
    }

    /// <summary>
    /// OnEnter and OnExit override the base without calling it, so the base's first-state entry and
    /// current-state exit don't run for this task.
    /// </summary>
    public override void OnEnter()
    {
    }

    public override void OnExit(bool _isCanceled)
    {
    }

    public override void OnDispose()
    {
    }
}
