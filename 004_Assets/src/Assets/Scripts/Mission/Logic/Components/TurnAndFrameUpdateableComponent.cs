
/*
 * Base for components that receive both turn and frame updates. It keeps the last and next turn
 * numbers and frame times, and derives the elapsed turns and seconds from each pair. Intervals,
 * offsets and both update methods are left for subclasses to override.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class TurnAndFrameUpdateableComponent : UpdateableComponent, ITurnUpdateableComponent, IFrameUpdateableComponent
	{
		int m_LastTurnUpdateTurn;
		int m_NextTurnUpdateTurn;

		float m_LastFrameUpdateTime = 0.0f;
		float m_NextFrameUpdateTime = 0.0f;

        public int LastTurnUpdateTurn { private set; get; }
        public int NextTurnUpdateTurn { private set; get; }
        public float LastFrameUpdateTime { private set; get; }
        public float NextFrameUpdateTime { private set; get; }
        /// <summary>
        /// Defaults to the turn interval, so a subclass that overrides only TurnUpdateIntervalTurns
        /// changes both values.
        /// </summary>
        public virtual int BucketTurnUpdateIntervalTurns { get { return TurnUpdateIntervalTurns; } }
        public virtual int TurnUpdateIntervalTurns { get { return 1; } }
        public virtual int TurnUpdateOffsetTurns { get { return 0; } }
        public int TurnsSinceTurnUpdate { get { return NextTurnUpdateTurn - LastTurnUpdateTurn; } }
        /// <summary>
        /// For example, Last 10 and Next 13 give 3 turns, so this returns 3 ×
        /// LogicMain.TurnDuration seconds.
        /// </summary>
        public float TimeSinceTurnUpdate { get { return TurnsSinceTurnUpdate * LogicMain.TurnDuration; } }
        public virtual float FrameUpdateIntervalSeconds { get { return 0.0f; } }
        public virtual float FrameUpdateOffsetPercent { get { return 0.0f; } }
        public int TurnsSinceFrameUpdate { get { return (int)(TimeSinceFrameUpdate / LogicMain.TurnDuration); } }
        public float TimeSinceFrameUpdate { get { return NextFrameUpdateTime - LastFrameUpdateTime; } }

		public virtual void DoTurnUpdate(int _deltaTurns)
		{
		}

		public void ScheduleTurnUpdate(bool _resetLastTurnUpdateTurn)
		{
		}

		public virtual void DoFrameUpdate(float _deltaTime)
		{
		}

		public void ScheduleFrameUpdate(bool _resetLastFrameUpdateTime)
		{
		}

		public override void OnRegistered()
		{
		}
	}
}
