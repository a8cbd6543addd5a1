
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public class Selector : AbstractComposite
	{
		public Selector()
		{
		}

		/// <summary>
		/// Runs its behaviors in turn until one does not fail: it succeeds or runs with it, fails when all fail.
		/// </summary>
		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
			foreach (BehaviorComponent behavior in Behaviors)
			{
				BehaviorReturnCode returnCode = behavior.Behave(_runtimeData);
				// Running also stops here: later children do not run this turn, and their actions
				// from last turn are canceled. An empty Selector fails.
				if (returnCode != BehaviorReturnCode.Failure)
				{
					_behaviorRuntimeData.ReturnCode = returnCode;
					return;
				}
			}
			_behaviorRuntimeData.ReturnCode = BehaviorReturnCode.Failure;
		}
	}
}
