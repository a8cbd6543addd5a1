
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public class Sequence : AbstractComposite
	{
		public Sequence()
		{
		}

		/// <summary>
		/// Runs its behaviors in turn while they succeed: it fails or runs with the first that does not succeed,
		/// succeeds when all do.
		/// </summary>
		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
			foreach (BehaviorComponent behavior in Behaviors)
			{
				BehaviorReturnCode returnCode = behavior.Behave(_runtimeData);
				// Running stops here too, and later children wait. An empty Sequence succeeds.
				if (returnCode != BehaviorReturnCode.Success)
				{
					_behaviorRuntimeData.ReturnCode = returnCode;
					return;
				}
			}
			_behaviorRuntimeData.ReturnCode = BehaviorReturnCode.Success;
		}
	}
}
