
/*
 * Base for components updated per frame. It tracks the last and next frame update times, derives
 * the elapsed seconds and whole turns between them, and lets subclasses override the interval,
 * offset and DoFrameUpdate.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class FrameUpdateableComponent : UpdateableComponent, IFrameUpdateableComponent
	{
		float m_LastFrameUpdateTime = 0.0f;
		float m_NextFrameUpdateTime = 0.0f;

		protected FrameUpdateableComponent()
		{
		}

		/// <summary>
		/// A component of the entity.
		/// </summary>
		protected FrameUpdateableComponent(IEntity _entity)
			: base(_entity)
		{
		}

        public float LastFrameUpdateTime { private set; get; }
        public float NextFrameUpdateTime { private set; get; }
        public virtual float FrameUpdateIntervalSeconds { get { return 0.0f; } }
        public virtual float FrameUpdateOffsetPercent { get { return 0.0f; } }
        /// <summary>
        /// Truncates toward zero: a 0.7 s gap with a 0.25 s turn gives 2.8, so 2.
        /// </summary>
        public int TurnsSinceFrameUpdate { get { return (int)(TimeSinceFrameUpdate / LogicMain.TurnDuration); } }
        public float TimeSinceFrameUpdate { get { return NextFrameUpdateTime - LastFrameUpdateTime; } }

		public virtual void DoFrameUpdate(float _deltaTime)
		{
		}

		public override void OnRegistered()
		{
		}

		public void ScheduleFrameUpdate(bool _resetLastFrameUpdateTime)
		{
		}
	}
}
