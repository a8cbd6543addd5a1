/*
 * Abstract component with Attach and Detach overrides, a private handler taking the entity
 * wrapper, and a virtual OnAttachedAndInitialized hook.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class UnityComponentListeningComponent : Component
	{
		public override void Attach(EntityWrapperComponent _wrapperComponent)
		{
		}

		private void EntityWrapperOnInitialized(EntityWrapperComponent wraper)
		{
		}

		public override void Detach()
		{
		}

		public virtual void OnAttachedAndInitialized()
		{
		}
	}
}
