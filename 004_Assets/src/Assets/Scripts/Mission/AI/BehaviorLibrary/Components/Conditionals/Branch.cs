/*
 * A composite that sits among the conditionals. Like the other composites, it keeps its children
 * through AbstractComposite and overrides the run step.
 */
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;
using Assets.Scripts.Mission.Utilities;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Conditionals
{
	public class Branch : AbstractComposite
	{
		public Branch()
		{
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}
	}
}
