
/*
 * A composite tree node that keeps its children through AbstractComposite and overrides the run
 * step.
 */
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public class ParallelSelector : AbstractComposite
	{
		public ParallelSelector()
		{
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}
	}
}
