/*
 * Declares the lure-reaction task, which reports ANIMATION_TASK_LURE_REACTION and holds a static
 * Properties field.
 */
using AcierProtocol;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

public class AnimationTaskLureReaction : AnimationTaskBase
{
	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_LURE_REACTION;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	public static readonly AnimationTaskProperties Properties = null;
}
