
/*
 * A composite tree node that keeps its children through AbstractComposite and overrides the run
 * step.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public class ParallelSequence : AbstractComposite
	{
		public ParallelSequence()
		{
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}
	}
}
