/*
 * Drives a patrol through a seduce cycle with three states: an undefined initial state,
 * approaching and dancing. Approaching records the target in the patrol's visitor history, widens
 * the stop radius and walks toward the target; a dead target, or one inside the stop radius, stops
 * the patrol and switches to dancing with a fresh payload naming that target. Dancing starts a
 * timer, collects the enemies of the target's entourage and makes the owner their suicide target.
 * When that timer expires, the patrol approaches the same entity again. The exit callbacks stop
 * the approach timer, restore the stop radius and reset the dancing payload.
 */
using System;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
  using Assets.Scripts.Mission.Logic.Components;
  using Assets.Scripts.Mission.Logic.Entities;
  using Utilities;

  public class PatrolSeduce : StateMachineBase<Patrol, PatrolSeduce>
  {
    #region StateMachine Callback

    /// <summary>
    /// The move goal is the target's position at entry. The update compares the stop radius against
    /// the target's live position each frame, but it issues no new Move.
    /// </summary>
    static private void OnEnterApproaching(IStateMachine<Patrol> _statemachine, IPayload _payload, IState<Patrol> _prevstate, IState<Patrol> _currentstate)
    {
      var payload = _payload as ApproachingState.Payload;
      var patrol = _statemachine.Owner;
      patrol.HasVisitorFromHistory = true;
      patrol.VisitorHistory.Add(payload.Target);
      // Paired with RessetStopRadius in OnExitApproaching, so every path out of this state puts
      // the normal radius back.
      patrol.RegisterRelaxedStopRadius();
      patrol.Move(GameEntityManager.GetGameEntityByCheckedId(payload.Target).Transform.position);
    }

    static private void OnUpdateApproaching(IStateMachine<Patrol> _statemachine, IPayload _payload, IState<Patrol> _currentstate)
    {
      var payload = _payload as ApproachingState.Payload;
      var patrol = _statemachine.Owner;

      var target = GameEntityManager.GetGameEntityByCheckedId(payload.Target);

      // A dead target and a target inside the stop radius lead to the same stop-and-dance
      // transition.
      if (target.IsDead)
      {
        patrol.StopAndIdle();
        // CreateDancingPayload builds a new payload on each call, so its dance timer and its lists
        // start fresh.
        _statemachine.ChangeState(DancingState.s_cState, CreateDancingPayload(payload.Target));
      }

      if (patrol.ContainsPointInStopRadius(target.Transform.position))
      {
        patrol.StopAndIdle();
        _statemachine.ChangeState(DancingState.s_cState, CreateDancingPayload(payload.Target));
      }

      // StopGuardsTimer is the 20-unit countdown configured in the approach payload's constructor.
      if (payload.StopGuardsTimer.PollExpiration())
      {
        StopSeduceGuards(_payload as DancingState.Payload);
      }
    }

    static private void OnExitApproaching(IStateMachine<Patrol> _statemachine, IPayload _payload, IState<Patrol> _currentstate, IState<Patrol> _nextstate)
    {
      var payload = _payload as ApproachingState.Payload;
      // The countdown is stopped on exit, so it does not go on running while the patrol is in
      // another state.
      payload.StopGuardsTimer.Stop();

      var patrol = _statemachine.Owner as Patrol;
      patrol.RessetStopRadius();
    }

    static private void OnEnterDancing(IStateMachine<Patrol> _statemachine, IPayload _payload, IState<Patrol> _prevstate, IState<Patrol> _currentstate)
    {
      var payload = _payload as DancingState.Payload;
      var courtesanPatrol = _statemachine.Owner;

      // For a payload from CreateDancingPayload this is the single target id, because that list
      // holds one entry and CurrentCourtesanIndex starts at 0.
      var targetPatrol = GameEntityManager.GetGameEntityByCheckedId(payload.Courtesans[payload.CurrentCourtesanIndex]) as Patrol;

      payload.ActiveTimer.Start();

      // Enemies are gathered into a local list first and then appended to payload.Enemies, which
      // OnExitDancing empties through Reset.
      var enemies = new BBList<EnemyCharacter>();
      if (targetPatrol.Entatourage != null)
      {
        targetPatrol.Entatourage.GetEvilCharacters(ref enemies);
      }

      payload.Enemies.AddRange(enemies);
      foreach (var enemy in enemies)
      {
        // Every enemy of the target's entourage gets the dancing patrol, the owner of this
        // machine, as its suicide target.
        enemy.SuicideTarget = courtesanPatrol;
      }

      SeduceGuards(payload, enemies, courtesanPatrol);
    }

    #region Update

    static private void OnUpdateDancing(IStateMachine<Patrol> _statemachine, IPayload _payload, IState<Patrol> _currentstate)
    {
      var payload = _payload as DancingState.Payload;
      var patrol = _statemachine.Owner;

      // When the 20-unit dance timer expires, the patrol approaches the current courtesan again.
      // The new approach payload brings its own fresh stop-guards timer.
      if (payload.ActiveTimer.PollExpiration())
      {
        StopSeduceGuards(payload);
        _statemachine.ChangeState(ApproachingState.s_cState, new ApproachingState.Payload { Target = payload.Courtesans[payload.CurrentCourtesanIndex] });
      }
    }

    private static void SeduceGuards(DancingState.Payload _payload, BBList<EnemyCharacter> _enemiesToSeduce, Patrol _courtesanPatrol)
    {
    }

    private static void StopSeduceGuards(DancingState.Payload _payload)
    {

    }

    /// <summary>
    /// Wraps one target id as the only courtesan, so index 0 refers to it.
    /// </summary>
    private static DancingState.Payload CreateDancingPayload(EntityId _target)
    {
      var dancingPayload = new DancingState.Payload();
      dancingPayload.Courtesans.Add(_target);
      return dancingPayload;
    }

    #endregion

    static private void OnExitDancing(IStateMachine<Patrol> _statemachine, IPayload _payload, IState<Patrol> _currentstate, IState<Patrol> _nextstate)
    {
      var payload = _payload as DancingState.Payload;
      // Reset restores the timer values and empties both lists, so a reused payload carries no
      // enemies or courtesans from the last dance.
      payload.Reset();
    }

    #endregion

    static PatrolSeduce() { }

    /// <summary>
    /// The undefined state has no callbacks and is the initial state, so the machine stays idle
    /// until it is changed into approaching or dancing.
    /// </summary>
    public PatrolSeduce()
    {
      AddState(EStateType.PatrolSeduce_Undefined);
      AddState(ApproachingState.s_cState, OnEnterApproaching, OnExitApproaching, OnUpdateApproaching);
      AddState(DancingState.s_cState, OnEnterDancing, OnExitDancing, OnUpdateDancing);
      InitialState = EStateType.PatrolSeduce_Undefined;
    }

    public class ApproachingState : State<Patrol>
    {
      public static readonly ApproachingState s_cState = new ApproachingState { StateType = EStateType.PatrolSeduce_Approaching };

      public class Payload : IPayload
      {
        public Payload()
        {
          Target = EntityId.InvalidId;

          // The timer counts down from 20 (DECREASE mode) and is configured to start
          // automatically.
          StopGuardsTimer = new SimpleGameTimer(20f)
            .SetName("StopGuardsSeduceTimer")
            .SetMode(SimpleGameTimer.TimerMode.DECREASE)
            .ConfigureAutomaticStart(true)
            .ResetValues();
        }

        public EntityId Target { set; get; }
        public SimpleGameTimer StopGuardsTimer { private set; get; }

        /// <summary>
        /// Clears only the target; the stop-guards timer keeps its current values.
        /// </summary>
        public void Reset()
        {
          Target = EntityId.InvalidId;
        }
      }
    }

    public class DancingState : State<Patrol>
    {
      public static readonly DancingState s_cState = new DancingState { StateType = EStateType.PatrolSeduce_Dancing };

      public class Payload : IPayload
      {
        private int m_currentCourtesanIndex;

        public Payload()
        {
          ActiveTimer = new SimpleGameTimer(20f)
            .SetName("ActiveDanceTimer")
            .SetMode(SimpleGameTimer.TimerMode.DECREASE)
            .ConfigureAutomaticStart(true)
            .ResetValues();

          Enemies = new BBList<EnemyCharacter>();
          Courtesans = new BBList<EntityId>();
        }

        public SimpleGameTimer ActiveTimer { private set; get; }
        public BBList<EnemyCharacter> Enemies { private set; get; }
        public BBList<EntityId> Courtesans { private set; get; }

        /// <summary>
        /// The setter checks the value against the current Courtesans count. With an empty list
        /// every value throws; with three entries only 0, 1 and 2 are accepted.
        /// </summary>
        public int CurrentCourtesanIndex
        {
          get
          {
            return m_currentCourtesanIndex;
          }
          set
          {
            if (value < 0 || value >= Courtesans.Count)
            {
              throw new InvalidOperationException("Index out of bounds");
            }

            m_currentCourtesanIndex = value;
          }
        }

        public void Reset()
        {
          ActiveTimer.ResetValues();
          Enemies.Clear();
          Courtesans.Clear();
          // The field is written directly, because the setter would throw against the list that
          // was just cleared.
          m_currentCourtesanIndex = 0;
        }
      }
    }
  }
}
