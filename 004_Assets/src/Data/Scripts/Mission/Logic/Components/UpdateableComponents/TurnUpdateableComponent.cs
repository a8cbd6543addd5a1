
namespace Assets.Scripts.Mission.Logic.Components
{
	public abstract class TurnUpdateableComponent : UpdateableComponent, ITurnUpdateableComponent
	{
		int m_LastTurnUpdateTurn;
		int m_NextTurnUpdateTurn;

        public int LastTurnUpdateTurn { private set; get; }
        public int NextTurnUpdateTurn { private set; get; }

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
