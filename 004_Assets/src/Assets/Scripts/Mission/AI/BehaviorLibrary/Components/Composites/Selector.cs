
namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites
{
	public class Selector : AbstractComposite
	{
		public Selector()
		{
		}

		protected override void BehaveInternal(ITreeRuntimeData _runtimeData, IBehaviorRuntimeData _behaviorRuntimeData)
		{
		}
	}
}
