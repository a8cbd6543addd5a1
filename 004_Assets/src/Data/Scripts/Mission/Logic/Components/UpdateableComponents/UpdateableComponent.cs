
namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class UpdateableComponent : Component, IUpdateableComponent
	{
		bool m_IsActive = false;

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
