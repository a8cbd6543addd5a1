using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class Component : IComponent
	{
		readonly IEntity m_Entity = null;

		public abstract int Priority
		{
			get;
		}

		protected Component(IEntity _entity)
		{
		}

		public virtual void Attach(EntityWrapperComponent _wrapperComponent)
		{
		}

		public virtual void Detach()
		{
		}

		public virtual void OnRegistered()
		{
		}

		public virtual void OnUnregistered()
		{
		}

		public virtual void OnActivate()
		{
		}
	}
}
