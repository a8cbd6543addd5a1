/*
 * Shared base of the hideout-enter tasks. Its Parameters take the task type as a constructor
 * argument, so each hideout variant stamps its own type while sharing the hideout and locator
 * fields.
 */
using System;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;

public abstract class AnimationTaskHideoutEnterBase : AnimationTaskBase
{
    #region params
    public new class Parameters : AnimationTaskParameters
    {
        public HideoutObject Hideout { get; set; }
        public Locator SelectedLocator { get; set; }

        public Parameters(AnimationTaskType _type)
            : base(_type)
        {
        }
    }
    #endregion

    public readonly AnimationTaskType sTaskType;
    public override AnimationTaskType TaskType { get { return sTaskType; } }

    /// <summary>
    /// Replaces the base's step to the next state, so the base's index advance and finish flag are
    /// not applied when a state exits.
    /// </summary>
    protected override void OnStateExited(AnimationStateBase _state, Boolean _canceled)
    {
    }

    private static readonly int[] s_PreConditionStateMachines =
    {
        0,
        2
    };

    protected override void CheckPreConditions()
    {
    }

    protected override void CheckPostConditions()
    {
    }
}
