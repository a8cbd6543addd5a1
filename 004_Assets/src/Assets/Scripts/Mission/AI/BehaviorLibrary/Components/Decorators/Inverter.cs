using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Decorators
{
	public class Inverter : AbstractComposite
	{
		public Inverter()
		{
			// One child only; AddBehavior drops any more with a warning.
			MaxChildCount = 1;
		}

		/// <summary>
		/// Success for the failure of its behavior and failure for its success; runs while it runs.
		/// </summary>
		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
			// No child counts as failure, so an empty Inverter succeeds.
			BehaviorReturnCode returnCode = Behaviors.Count > 0 ? Behaviors[0].Behave(_runtimeData) : BehaviorReturnCode.Failure;
			switch (returnCode)
			{
				case BehaviorReturnCode.Success:
					_behaviorRuntimeData.ReturnCode = BehaviorReturnCode.Failure;
					break;
				case BehaviorReturnCode.Failure:
					_behaviorRuntimeData.ReturnCode = BehaviorReturnCode.Success;
					break;
				// Running and NotCalled pass through unchanged.
				default:
					_behaviorRuntimeData.ReturnCode = returnCode;
					break;
			}
		}
	}
}
