/*
 * Base of the logic components. The owning entity is set only through the protected constructor
 * and never changes afterwards. GameEntity casts that entity, and GameObject returns null when it
 * is not a game entity. Priority 0 and the lifecycle methods are virtual defaults.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class Component : IComponent
	{
		readonly IEntity m_Entity = null;

		public virtual int Priority
		{
			get { return 0; }
		}

		protected Component()
		{
		}

		protected Component(IEntity _entity)
		{
			m_Entity = _entity;
		}

		public IEntity Entity { get { return m_Entity; } }

		public IGameEntity GameEntity { get { return m_Entity as IGameEntity; } }

		public GameObject GameObject { get { return GameEntity != null ? GameEntity.GameObject : null; } }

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
