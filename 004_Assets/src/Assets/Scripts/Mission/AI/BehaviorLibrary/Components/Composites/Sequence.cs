
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public class Sequence : AbstractComposite
	{
		public Sequence()
		{
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}
	}
}
