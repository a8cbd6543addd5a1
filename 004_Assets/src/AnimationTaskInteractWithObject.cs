/*
 * Declares an object-interaction animation task that reports ANIMATION_TASK_MISSION_CHEST, holds
 * the object's category and subcategory and the interacted object's id, and answers every animator
 * event with false; Parameters takes an id, a selected locator and a loop count through write-only
 * properties.
 */
using AcierProtocol;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;
using Assets.Scripts.Mission.Utilities;
using static Assets.Scripts.Mission.Logic.Components.InteractionLocators;

public class AnimationTaskInteractWithObject : AnimationTaskBase, IAnimatorEventListener
{
	public bool OnAnimatorEvent(AnimatorEvent _event)
	{
		return false;
	}

	public const AnimationTaskType sTaskType = AnimationTaskType.ANIMATION_TASK_MISSION_CHEST;
	public override AnimationTaskType TaskType { get { return sTaskType; } }
	/// <summary>
	/// Readonly, so the category and subcategory can be set only while the task is constructed.
	/// </summary>
	private readonly EObjectCategory m_ObjectCategory;
	private readonly EObjectSubCategory m_objectSubCategory;
	public static readonly AnimationTaskProperties Properties = null;

	/// <summary>
	/// Readable by anyone, settable only by the task.
	/// </summary>
	public EntityId InteractableObjectId { private set; get; }

	public override void OnEnter()
	{
	}

	public override void OnExit(bool _isCanceled)
	{
	}

	public override void OnDispose()
	{
	}

	private void OnInteractWithObjectEvent()
	{
	}

	private void SetChestOpened(bool _opened)
	{
	}

	public class Parameters : AnimationTaskParameters
	{
		private EntityId m_id;
		private Locator m_locator;
		private int m_loopCount;

		public EntityId Id
		{
			set
			{
			}
		}

		public Locator SelectedLocator
		{
			set
			{
			}
		}

		public int LoopCount
		{
			set
			{
			}
		}
	}
}
