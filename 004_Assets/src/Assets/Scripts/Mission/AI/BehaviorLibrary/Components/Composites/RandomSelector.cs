/*
 * A composite tree node that keeps its children through AbstractComposite and overrides the run
 * step, alongside the mission utilities.
 */
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public class RandomSelector : AbstractComposite
	{
		public RandomSelector()
		{
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}
	}
}
