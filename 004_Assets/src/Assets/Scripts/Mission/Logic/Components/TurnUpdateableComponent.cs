
/*
 * Base for components updated per turn. It keeps the last and next turn numbers with private
 * setters and derives the elapsed turns and seconds between them. Subclasses can change the
 * interval (default 1), the offset (default 0) and DoTurnUpdate.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class TurnUpdateableComponent : UpdateableComponent, ITurnUpdateableComponent
	{
		int m_LastTurnUpdateTurn;
		int m_NextTurnUpdateTurn;

		protected TurnUpdateableComponent()
		{
		}

		/// <summary>
		/// A component of the entity.
		/// </summary>
		protected TurnUpdateableComponent(IEntity _entity)
			: base(_entity)
		{
		}

        public int LastTurnUpdateTurn { private set; get; }
        public int NextTurnUpdateTurn { private set; get; }
        public virtual int BucketTurnUpdateIntervalTurns { get { return TurnUpdateIntervalTurns; } }
        public virtual int TurnUpdateIntervalTurns { get { return 1; } }
        public virtual int TurnUpdateOffsetTurns { get { return 0; } }
        /// <summary>
        /// Last 4 and Next 6 give 2 turns; TimeSinceTurnUpdate below scales that count by
        /// LogicMain.TurnDuration.
        /// </summary>
        public int TurnsSinceTurnUpdate { get { return NextTurnUpdateTurn - LastTurnUpdateTurn; } }
        public float TimeSinceTurnUpdate { get { return TurnsSinceTurnUpdate * LogicMain.TurnDuration; } }

		public virtual void DoTurnUpdate(int _deltaTurns)
		{
		}

		public override void OnRegistered()
		{
		}

		public void ScheduleTurnUpdate(bool _resetLastTurnUpdateTurn)
		{
		}
	}
}
