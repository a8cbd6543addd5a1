
/*
 * Component with an active flag that starts false. IsActive is virtual, and the base setter only
 * stores the value.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class UpdateableComponent : Component, IUpdateableComponent
	{
		bool m_IsActive = false;

		protected UpdateableComponent()
		{
		}

		/// <summary>
		/// A component of the entity.
		/// </summary>
		protected UpdateableComponent(IEntity _entity)
			: base(_entity)
		{
		}

		public virtual bool IsActive
		{
			get { return m_IsActive; }
			set
			{
				m_IsActive = value;
			}
		}
	}
}
