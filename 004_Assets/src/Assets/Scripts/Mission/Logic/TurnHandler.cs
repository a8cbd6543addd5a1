/*
 * Converts Unity frame time into a discrete turn counter. Execute, called per frame, records the
 * frame's time. When a full turn duration has passed since the last turn time, it advances one
 * turn and notifies Persistables and then Pulsators, with IsInTurnUpdate set during those calls.
 * StartAt sets the time counting starts from, and Reset returns the counters and flags to zero.
 */
using Assets.Scripts.Mission.Logic.Components;
using SharedBaseLib;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
	public class TurnHandler
	{
		public TurnHandler(float _deltaTurns)
		{
			this.m_deltaTurns = _deltaTurns;
		}

		/// <summary>
		/// The turn duration given to the constructor is kept.
		/// </summary>
		public void Reset()
		{
			this.m_currentTurn = 0;
			this.m_lastTurnTime = 0f;
			this.FrameTime = 0f;
			this.IsInUpdate = false;
			this.IsInTurnUpdate = false;
		}

		private float FrameTime
		{
			set
			{
				this.m_frameTime = value;
			}
		}

		public int CurrentTurn
		{
			get
			{
				return this.m_currentTurn;
			}
		}

		public bool IsInUpdate
		{
			get
			{
				return this.m_isInUpdate;
			}
			private set
			{
				this.m_isInUpdate = value;
			}
		}

		public bool IsInTurnUpdate
		{
			get
			{
				return this.m_isInTurnUpdate;
			}
			private set
			{
				this.m_isInTurnUpdate = value;
			}
		}

		/// <summary>
		/// The game time of the current frame
		/// </summary>
		public float GameTime
		{
			get
			{
				return this.m_frameTime;
			}
		}

		public float LastTurnTime
		{
			get
			{
				return this.m_lastTurnTime;
			}
		}

		public float TurnDuration
		{
			get
			{
				return this.m_deltaTurns;
			}
		}

		/// <summary>
		/// Counts the turns from this game time on
		/// </summary>
		public void StartAt(float _time)
		{
			this.m_lastTurnTime = _time;
			this.FrameTime = _time;
		}

		public void Execute()
		{
			this.IsInUpdate = true;
			this.FrameTime = Time.time;
			// At most one turn advances per call. With duration 0.5, last turn time 1.0 and
			// Time.time 2.2, this call moves the last turn time to 1.5 and adds a turn. The next
			// frame catches up to 2.0, and then turns stop until time 2.5.
			if (this.m_lastTurnTime + this.m_deltaTurns <= Time.time)
			{
				this.IsInTurnUpdate = true;
				// Stepping by the duration, rather than setting the time to Time.time, keeps turn
				// boundaries on a fixed grid.
				this.m_lastTurnTime += this.m_deltaTurns;
				this.m_currentTurn++;
				Persistables.TurnUpdate();
				Pulsators.Singleton.OnTurnUpdate();
				this.IsInTurnUpdate = false;
			}
			this.IsInUpdate = false;
		}

		public const int LatestGuaranteedTurnAfterStart = 1;

		private int m_currentTurn;

		private float m_lastTurnTime;

		private readonly float m_deltaTurns;

		private float m_frameTime;

		private bool m_isInUpdate;

		private bool m_isInTurnUpdate;
	}
}
