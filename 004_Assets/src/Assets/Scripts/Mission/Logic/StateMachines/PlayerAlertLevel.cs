/*
 * Tracks the player's notoriety as a float and maps it to the neutral, alerted and exposed states.
 * Each general update runs in a fixed order: the interaction timer, a scan of NPCs in suspicious
 * awareness states that adds or bounds notoriety and reports witness reasons, a per-update decay
 * while the status cache is not conspicuous, then Reset, which applies the floor and ceiling
 * collected during the update, and finally the choice of state. Public register methods and
 * NotorietyHelper either record a floor or ceiling or change m_notoriety at once; the recorded
 * bounds last only until the next Reset folds them in and clears them.
 */
using System.Linq;
using SolraDor;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
  using SharedBaseLib.Core;
  using Entities;
  using Utilities;
  using UnityEngine;
  using Assets.Scripts.Mission.UI.LogicInterface;

  /// <summary>
  /// Ongoing situations that AddNotorietyContinuous records at 100. CheckInteractionTimer records
  /// INTERACTION_TIMEOUT when a registered interaction's timer expires.
  /// </summary>
  enum ENotorietyGameContinuous
  {
    NONE,
    COMBAT,
    BODY_IN_SIGHT,
    BODY_NOT_HIDDEN,
    INTERACTION_TIMEOUT
  }

  public partial class PlayerAlertLevel : StateMachineBase<PlayerCharacter, PlayerAlertLevel>
  {
    static PlayerAlertLevel() { }

    /// <summary>
    /// Rebuilt on registration and on entering anonymous. Each update reads it and partly resets
    /// it.
    /// </summary>
    private EntityStatusCache m_entityStatusCache;

    /// <summary>
    /// The notoriety each continuous game situation (combat, a body in sight...) keeps up.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<ENotorietyGameContinuous, float> m_gameContinuousNotoriety = new System.Collections.Generic.Dictionary<ENotorietyGameContinuous, float>();

    /// <summary>
    /// Callbacks are bound to states by type. GeneralUpdate is where the notoriety pipeline in
    /// OnUpdateGeneric runs.
    /// </summary>
    partial void InitializeStates()
    {
      SetCallbacks(EStateType.CharacterAlertLevel_Anonymous, OnEnterAnonymous);
      SetCallbacks(EStateType.CharacterAlertLevel_Alerted, OnEnterAlerted);
      SetCallbacks(EStateType.CharacterAlertLevel_Exposed, OnEnterExposed, OnExitExposed);
      GeneralUpdate = OnUpdateGeneric;
    }

    /// <summary>
    /// Set by RegisterInteraction and put back to none by Reset at the end of every general update,
    /// so CheckForSuspiciousInteraction sees it only in the first update after registration.
    /// </summary>
    public EInteractionReason RegisteredInteraction { private set; get; }

    static private void OnUpdateGeneric(IStateMachine<PlayerCharacter> _statemachine, IPayload _payload, IState<PlayerCharacter> _currentstate)
    {
      var payload = _payload as GeneralPayload;

      var playerAlert = _statemachine as PlayerAlertLevel;

      // The order matters. The checks register floors and ceilings and change m_notoriety, Reset
      // then folds the bounds in, and only after that is the alert state derived, so a state
      // change reflects everything gathered in this update.
      playerAlert.CheckInteractionTimer();
      playerAlert.CheckForSuspiciousCharacters(playerAlert.m_entityStatusCache);
      playerAlert.DecreaseNotorietyIfNotConspicious(playerAlert.m_entityStatusCache);
      playerAlert.Reset();
      playerAlert.UpdateAlertLevelFromNotoriety();
    }

    /// <summary>
    /// Exposed from the full notoriety until it has decreased away (leaving exposed resets it), alerted while any
    /// notoriety is left (as the logic interface rounds it), anonymous otherwise.
    /// </summary>
    private void UpdateAlertLevelFromNotoriety()
    {
      // Subtracting 0.001 before rounding up treats tiny leftovers as zero. For example, 0.0005
      // gives ceil(-0.0005) = 0, which counts as no notoriety, while 0.2 gives ceil(0.199) = 1.
      bool anyNotoriety = Mathf.Ceil(m_notoriety - 0.001f) > 0f;
      EStateType stateType = Neutral.s_cState.StateType;
      if (m_notoriety >= NotorietyRatio.MAX_VALUE || (anyNotoriety && CurrentStateType == EStateType.CharacterAlertLevel_Exposed))
      {
        stateType = EStateType.CharacterAlertLevel_Exposed;
      }
      else if (anyNotoriety)
      {
        stateType = EStateType.CharacterAlertLevel_Alerted;
      }
      if (CurrentStateType != stateType)
      {
        // A forced change happens only when the computed type differs, so the enter and exit
        // callbacks run on real transitions and not on every update.
        ChangeStateForced(stateType);
      }
    }

    #region StateMachine callback

    #region <General>

    static private void OnEnterAnonymous(IStateMachine<PlayerCharacter> _statemachine, IPayload _payload, IState<PlayerCharacter> _prevstate, IState<PlayerCharacter> _currentstate)
    {
      var state = _statemachine as PlayerAlertLevel;
      var owner = _statemachine.Owner;
      // Each entry into anonymous starts a new status cache built from the owner as an
      // AssassinCharacter.
      state.m_entityStatusCache = new EntityStatusCache(owner as AssassinCharacter);
      EntityManager.EnableMortality(owner);
    }

    static private void OnEnterAlerted(IStateMachine<PlayerCharacter> _statemachine, IPayload _payload, IState<PlayerCharacter> _prevstate, IState<PlayerCharacter> _currentstate)
    {
      var owner = _statemachine.Owner as AssassinCharacter;
      EntityManager.EnableMortality(owner);

      var S_NONE = EStateType.NONE;
      // These are separate ifs, but AwarenessStateType holds one value at a time, so at most one
      // of these five events is sent.
      if (owner.AwarenessStateType == S_NONE)
      {
        owner.SendToSatellite(EventManager.Get<EnterNoticeEvent>().Set(owner.EntityId));
      }
      if (owner.AwarenessStateType == EStateType.CHASED)
      {
        owner.SendToSatellite(EventManager.Get<EnterChasedEvent>().Set(owner.EntityId));
      }
      if (owner.AwarenessStateType == EStateType.SUSPECTED)
      {
        owner.SendToSatellite(EventManager.Get<EnterSuspectedEvent>().Set(owner.EntityId));
      }
      if (owner.AwarenessStateType == EStateType.ATTACKED)
      {
        owner.SendToSatellite(EventManager.Get<EnterAttackedEvent>().Set(owner.EntityId));
      }
      if (owner.AwarenessStateType == EStateType.EXPOSED)
      {
        owner.SendToSatellite(EventManager.Get<EnterExposedEvent>().Set(owner.EntityId));
      }
      // NoticedEvent is sent in addition when the previous state was neutral and the awareness is
      // anything other than NONE.
      if (owner.AwarenessStateType != S_NONE && _prevstate != null && _prevstate.Uid == Neutral.s_cState.Uid)
      {
        owner.SendToSatellite(EventManager.Get<NoticedEvent>().Set(owner.EntityId));
      }
    }
    #endregion

    #region <Exposed>

    static private void OnEnterExposed(IStateMachine<PlayerCharacter> _statemachine, IPayload _payload, IState<PlayerCharacter> _prevstate, IState<PlayerCharacter> _currentstate)
    {
      var owner = _statemachine.Owner;
      owner.PlayerLandmark.EnableExposure();
      EntityManager.EnableMortality(owner);
      // The owner's damage-taken counter is zeroed on every entry into exposed.
      owner.Damageable.m_damageTaken = 0u;
    }

    static private void OnExitExposed(
        IStateMachine<PlayerCharacter> _statemachine,
        IPayload _payload,
        IState<PlayerCharacter> _currentstate,
        IState<PlayerCharacter> _nextstate)
    {
      var state = _statemachine as PlayerAlertLevel;
      var owner = _statemachine.Owner as AssassinCharacter;
      // Leaving exposed restarts notoriety from DEFAULT_VALUE; later updates then pick alerted or
      // neutral from that value.
      owner.PlayerLandmark.StartExposureCooldown();
      state.m_notoriety = NotorietyRatio.DEFAULT_VALUE;
      owner.SendToSatellite(EventManager.Get<ExitExposedEvent>().Set(owner.EntityId));

    }
    #endregion

    #endregion

    #region <Interface> API

    public override void OnRegistered()
    {
      // Registration starts at zero notoriety in the neutral state. Unsubscribing before
      // subscribing keeps a repeated registration from adding the stat handler twice.
      m_notoriety = 0f;
      SetCurrentState(Neutral.s_cState);
      EventManager.OnEvent += OnSkillEvent;

      CallbackHelper.CallbackStatValueChanged -= OnStatValueChangedEvent;
      CallbackHelper.CallbackStatValueChanged += OnStatValueChangedEvent;

      var playerassassin = Owner as PlayerCharacter;
      m_entityStatusCache = new EntityStatusCache(playerassassin as AssassinCharacter);
      EntityManager.EnableMortality(playerassassin);
    }

    public override void OnUnregistered()
    {
      EventManager.OnEvent -= OnSkillEvent;
      CallbackHelper.CallbackStatValueChanged -= OnStatValueChangedEvent;
    }

    /// <summary>
    /// A successful hack event clears the owner's hacking flag; every other skill event is ignored.
    /// </summary>
    private void OnSkillEvent(SkillEvent _event)
    {
      if (_event.EventType == ESkillEventType.HACK &&
        _event.HackSkillEventParameters.Status == EskilleventstatusExt.SUCCESS)
      {
        ((PlayerCharacter)Owner).m_isHacking = false;
      }
    }

    #region Alert Provider Implementation

    /// <summary>
    /// Each call replaces the reason and restarts the interaction countdown from the beginning,
    /// even if an earlier one is still running.
    /// </summary>
    public void RegisterInteraction(EInteractionReason _interactionReason)
    {
      RegisteredInteraction = _interactionReason;

      m_bInteractionTimerActive = true;
      m_timer.Reset();
      m_timer.Start();
    }

    /// <summary>
    /// Records a floor for the next Reset. Plain assignment means the latest call wins, even when
    /// it is lower than an earlier one.
    /// </summary>
    public void RegisterIncreaseToNotoriety(float _minNotoriety)
    {
      m_increaseToNotoriety = _minNotoriety;
    }

    /// <summary>
    /// Records a ceiling for the next Reset; the latest call wins.
    /// </summary>
    public void RegisterDecreaseToNotoriety(float _maxNotoriety)
    {
      m_decreaseToNotoriety = _maxNotoriety;
    }

    /// <summary>
    /// Sets the value now and pins both the floor and the ceiling to it, so the following Reset
    /// leaves it in place unless later calls in the same update change those bounds. Forcing
    /// MAX_VALUE keeps notoriety at MAX through Reset.
    /// </summary>
    public void ForceNotoriety(float _notoriety)
    {
      m_notoriety = _notoriety;
      m_increaseToNotoriety = m_notoriety;
      m_decreaseToNotoriety = m_notoriety;
    }

    #endregion

    #region Baking methods

    /// <summary>
    /// The floor is applied before the ceiling, so when they conflict the ceiling wins: floor 40,
    /// ceiling 30 and a value of 10 give 40, then 30. Both bounds are then reopened to MIN and MAX,
    /// so each lasts only one update.
    /// </summary>
    private void CheckForIncreaseAndDecreaseToNotoriety()
    {
      if (m_notoriety < m_increaseToNotoriety)
      {
        m_notoriety = m_increaseToNotoriety;
      }

      if (m_notoriety > m_decreaseToNotoriety)
      {
        m_notoriety = m_decreaseToNotoriety;
      }
      
      m_increaseToNotoriety = NotorietyRatio.MIN_VALUE;
      m_decreaseToNotoriety = NotorietyRatio.MAX_VALUE;
    }

    /// <summary>
    /// Besides the mute reasons and the registered interaction, the cache is reset. PrevConspicious
    /// is saved and restored around that reset because the decay step compares it with the next
    /// update's flag to detect changes.
    /// </summary>
    private void Reset()
    {
      m_muteAlertLevelReason.Clear();
      RegisteredInteraction = EInteractionReason.none;
      CheckForIncreaseAndDecreaseToNotoriety();
      bool prevConspicious = m_entityStatusCache.PrevConspicious;
      m_entityStatusCache.Reset();
      m_entityStatusCache.PrevConspicious = prevConspicious;
    }

    private void CheckForSuspiciousCharacters(EntityStatusCache _entityStatusCache)
    {
      // The delta starts at 1 and grows by one per NPC across all awareness states, so later NPCs
      // in the scan get a smaller ratio.
      float notorietyDelta = 1f;
      var eventsManager = EventManager.Broadcaster;
      foreach (var awarenessState in EnemyCharacter.s_cSuspiciousStates)
      {
        // Each suspicious awareness state is looked up on the broadcaster, and every NPC returned
        // is checked together with that state.
        var npcs = eventsManager.GetMessage(awarenessState);
        foreach (var npc in npcs)
        {
          CheckForSuspiciousActions(npc, awarenessState, _entityStatusCache, ref notorietyDelta);
        }
      }
    }

    /// <summary>
    /// On expiry with a reason still registered, a floor of m_interactionNotoriety is recorded and
    /// INTERACTION_TIMEOUT is marked. The timer is stopped in either case, so it fires at most once
    /// per registration.
    /// </summary>
    private void CheckInteractionTimer()
    {
      if (m_bInteractionTimerActive)
      {
        if (m_timer.PollExpiration())
        {
          if (RegisteredInteraction != EInteractionReason.none)
          {
            RegisterIncreaseToNotoriety(m_interactionNotoriety);
            NotorietyHelper.AddNotorietyContinuous(Owner, ENotorietyGameContinuous.INTERACTION_TIMEOUT);
          }
          m_timer.Stop();
          m_bInteractionTimerActive = false;
        }
      }
    }

    private void DecreaseNotorietyIfNotConspicious(EntityStatusCache _entityStatusCache)
    {
      // Decay runs only while the owner has a satellite and the status cache is not marked
      // conspicuous.
      if (Owner.Satellite != null)
      {
        if (!_entityStatusCache.IsConspicuous)
        {
          bool isPlayerConspicuous = Owner.Satellite.IsConspicuous;

          // Separate codes are sent on the rising and the falling edge of the satellite's
          // conspicuous flag, compared with the value saved in the previous update.
          if (isPlayerConspicuous && !_entityStatusCache.PrevConspicious)
          {
            SendNotoriety(5);
          }

          if (!isPlayerConspicuous && _entityStatusCache.PrevConspicious)
          {
            SendNotoriety(6);
          }

          if (CommonData.Instance.IsReadabilityProfilingModeActive)
          {
            if (isPlayerConspicuous != _entityStatusCache.PrevConspicious)
            {
              Log.Info(this.ToPrettyName(), isPlayerConspicuous ? "is Conspicious" : "is not Conspicious anymore");
            }
          }

          _entityStatusCache.PrevConspicious = isPlayerConspicuous;

          float alertLevel = m_notoriety;
          // Each update lowers notoriety by NOTORIETY_STEP_PER_UPDATE and clamps it to the ratio
          // range. The event fires only if the value actually moved, so nothing is raised at
          // MIN_VALUE.
          m_notoriety -= NOTORIETY_STEP_PER_UPDATE;
          m_notoriety = Mathf.Clamp(m_notoriety, NotorietyRatio.MIN_VALUE, NotorietyRatio.MAX_VALUE);
          if (m_notoriety != alertLevel)
          {
            GameEventManager.RaiseEvent(ALERT_LEVEL_CHANGED_EVENT_ID, false, -NOTORIETY_STEP_PER_UPDATE);
          }
        }
      }
    }

    private void CheckForSuspiciousActions(NpcCharacter _npcCharacter, EStateType _awarenessStateType, EntityStatusCache _entityStatusCache, ref float _notorietyDelta)
    {
      float npcAlertStateValue = _npcCharacter.AlertState.ToNotorietyExperimental();
      // With an alert value of 0.9, the first NPC gets 0.9/3 = 0.3 and the delta becomes 2, for a
      // factor of 0.6. The second NPC gets 0.9/6 = 0.15 and the delta becomes 3, for a factor of
      // 0.45. This holds unless the interaction check replaces the ratio.
      float ratioImpact = npcAlertStateValue / (3f * _notorietyDelta);
      _notorietyDelta++;

      EWitnessReason witnessReason = EWitnessReason.none;

      // The cache is passed to the NPC's awareness for every state except INDECISIVE, before the
      // checks below read it.
      if (_awarenessStateType != EStateType.INDECISIVE)
      {
        _npcCharacter.Awareness.GetWitnessReasons(_entityStatusCache);
      }

      // SUSPECTED and CHASED both return early. Suspicion adds the NPC's SuspicionLevel at once
      // and chase pins notoriety to MAX; neither reaches the per-NPC factor or the reports at the
      // end.
      if (_awarenessStateType == EStateType.SUSPECTED)
      {
        var factor = _npcCharacter.Awareness.SuspicionLevel;
        witnessReason = EWitnessReason.suspected;
        Log.Development("Suspected => adding {0} to notoriety", factor);
        NotorietyHelper.AddNotoriety(Owner, factor);
        return;
      }

      if (_awarenessStateType == EStateType.CHASED)
      {
        witnessReason = EWitnessReason.chased_by_enemies;
        Log.Development("Chased => Preventing Contemplation");
        ForceNotoriety(NotorietyRatio.MAX_VALUE);
        return;
      }

      // These checks compare the cache's previous and current life states, so they fire only in
      // the update where the body changes state. They pin notoriety to MAX and return.
      if (_entityStatusCache.PrevLifeState != LifeComponent.EState.INCONSCIOUS && _entityStatusCache.CurrLifeState == LifeComponent.EState.INCONSCIOUS)
      {
        witnessReason = EWitnessReason.incapacitated;
        if (_awarenessStateType != EStateType.CHASED)
        {
          Log.Development("Notice for incapacitated body detected by => preventing Contemplation");
          ForceNotoriety(NotorietyRatio.MAX_VALUE);
        }
        else
        {
          NotorietyHelper.IncreaseNotorietyAbove(Owner, 9f);
        }
        return;
      }

      if (_entityStatusCache.PrevLifeState != LifeComponent.EState.DEAD && _entityStatusCache.CurrLifeState == LifeComponent.EState.DEAD)
      {
        witnessReason = EWitnessReason.killed;
        if (_awarenessStateType != EStateType.CHASED)
        {
          Log.Development("Notice for dead body detected by => preventing Contemplation");
          ForceNotoriety(NotorietyRatio.MAX_VALUE);
        }
        else
        {
          // The most dramatic notoriety increase
          NotorietyHelper.IncreaseNotorietyAbove(Owner, 25f);
        }
        return;
      }

      // Being conspicuous before an NPC the player does not know pins notoriety to MAX. The
      // witness reason becomes the bit position of the CONSPICUOUS flag, cast to EWitnessReason.
      if (Owner.Satellite.IsConspicuous && !_npcCharacter.Awareness.IsKnownToPlayer)
      {
        Log.Development("Notice for conpicuous => preventing Contemplation");
        ForceNotoriety(NotorietyRatio.MAX_VALUE);
        var mask = (ushort)EShadingConditions.CONSPICUOUS;
        var typeValue = EnumHelper.GetPositionInFlagEnum(mask);
        witnessReason = (EWitnessReason)typeValue;
        return;
      }

      // exposed in light!
      if (_npcCharacter.Awareness.IsAwareOfExposedStatus && EStateType.EXPOSED == _awarenessStateType)
      {
        // For an NPC in EXPOSED that is aware of the exposed status, this sets a floor of 10 for
        // the next Reset and returns.
        NotorietyHelper.IncreaseNotorietyAbove(Owner, 10f);
        witnessReason = EWitnessReason.spotted_in_light;
        return;
      }

      // Every other awareness state only maps to a witness reason here; the life-state checks
      // below may refine that reason and set floors.
      switch (_awarenessStateType)
      {
        case EStateType.ABOUSED:
          witnessReason = EWitnessReason.witnessed_for_aboused;
          break;

        case EStateType.ARRESTED:
          witnessReason = EWitnessReason.witnessed_for_arrested;
          break;

        case EStateType.ATTACKED:
          witnessReason = EWitnessReason.witnessed_for_attacked;
          break;

        case EStateType.DISQUALIFIED:
          witnessReason = EWitnessReason.witnessed_for_disqualified;
          break;

        case EStateType.EXPOSED:
          witnessReason = EWitnessReason.witnessed_for_exposed;
          break;

        case EStateType.WEIRD:
          witnessReason = EWitnessReason.witnessed_for_weird;
          break;

        case EStateType.INTIMIDATED:
          witnessReason = EWitnessReason.witnessed_for_yell;
          break;
      }
      // A KO'ed NPC seen after an attack becomes incapacitated, with MAX notoriety if the NPC's
      // current awareness state matches the CHASED entry of s_cSuspiciousStates and a floor of 9
      // otherwise. Seen after abuse, the floor is 10.
      if (_entityStatusCache.CurrLifeState == LifeComponent.EState.KO)
      {
        //if the npc has been KO'ed and is within the sigthcone
        if (witnessReason == EWitnessReason.witnessed_for_attacked)
        {
          witnessReason = EWitnessReason.incapacitated;
          //if it has been KO'ed while player was chased by eneny, the notoriety is maxed
          if (_npcCharacter.Awareness.State.CurrentValue.Uid == EnemyCharacter.s_cSuspiciousStates[(int)EStateType.CHASED].Uid)
          {
            Log.Development("Notice for incapacitated body detected by a chaser=> preventing Contemplation");
            // This writes m_notoriety directly and leaves the floor and ceiling open. The DEAD
            // branch calls ForceNotoriety instead, so here a ceiling registered this update can
            // still lower the value at Reset.
            m_notoriety = NotorietyRatio.MAX_VALUE;
          }
          else
          {
            //if the body wasn't dragged, it will be instantly uncovered, others npc will be aware
            NotorietyHelper.IncreaseNotorietyAbove(Owner, 9f);
          }
        }
        else if (witnessReason == EWitnessReason.witnessed_for_aboused)
        {
          //if it has been KO'ed while player was attacking someone => increase alert level
          Log.Development("Notice for incapacitated body by witness of an abuser=> preventing Contemplation");
          NotorietyHelper.IncreaseNotorietyAbove(Owner, 10f);
        }
      }
      else if (_entityStatusCache.CurrLifeState == LifeComponent.EState.DEAD)
      {
        //if the npc has been killed and is within the sigthcone
        if (witnessReason == EWitnessReason.witnessed_for_attacked)
        {
          witnessReason = EWitnessReason.killed;
          //if it has been killed while player was chased by eneny, the notoriety is maxed
          if (_npcCharacter.Awareness.State.CurrentValue.Uid == EnemyCharacter.s_cSuspiciousStates[(int)EStateType.CHASED].Uid)
          {
            Log.Development("Notice for dead body detected by a chaser=> preventing Contemplation");
            ForceNotoriety(NotorietyRatio.MAX_VALUE);
          }
          else
          {
            //if the body wasn't dragged, it will be instantly uncovered, others npc will be aware
            NotorietyHelper.IncreaseNotorietyAbove(Owner, 25f);
          }
        }
        else if (witnessReason == EWitnessReason.witnessed_for_aboused)
        {
          //if it has been killed while player was attacking someone => increase alert level
          Log.Development("Notice for dead body by witness of an abuser=> preventing Contemplation");
          NotorietyHelper.IncreaseNotorietyAbove(Owner, 15f);
        }
      }

      // A taken body overrides any earlier reason with already_uncovered, or with uncovered when
      // the NPC is EXPOSED and the body is unconscious or dead.
      if (_entityStatusCache.BodyHasBeenTaken)
      {
        witnessReason = EWitnessReason.witnessed_for_already_uncovered;
        if (_awarenessStateType == EStateType.EXPOSED && (_entityStatusCache.CurrLifeState == LifeComponent.EState.INCONSCIOUS || _entityStatusCache.CurrLifeState == LifeComponent.EState.DEAD))
        {
          witnessReason = EWitnessReason.witnessed_for_uncovered;
        }
      }

      AssassinEntourageWitness assassinEntourageWitness = _npcCharacter.Awareness.GetAssassinEntourageWitnessIfExist();
      // An entourage witness, when present, overrides the reason again. Both sides of each chase
      // test set the same floor: 9 for unconscious and 25 for dead.
      if (assassinEntourageWitness != null)
      {
        if (assassinEntourageWitness.LifeState == AssassinEntourageWitness.EntourageLifeState.INCONSCIOUS)
        {
          witnessReason = EWitnessReason.entourage_incapacitated;
          if (_awarenessStateType != EStateType.CHASED)
          {
            Log.Development("Notice for incapacitated entourage detected by => preventing Contemplation");
            NotorietyHelper.IncreaseNotorietyAbove(Owner, 9f);
          }
          else
          {
            NotorietyHelper.IncreaseNotorietyAbove(Owner, 9f);
          }
        }
        else if (assassinEntourageWitness.LifeState == AssassinEntourageWitness.EntourageLifeState.DEAD)
        {
          witnessReason = EWitnessReason.entourage_killed;
          if (_awarenessStateType != EStateType.CHASED)
          {
            Log.Development("Notice for dead entourage detected by => preventing Contemplation");
            NotorietyHelper.IncreaseNotorietyAbove(Owner, 25f);
          }
          else
          {
            NotorietyHelper.IncreaseNotorietyAbove(Owner, 25f);
          }
        }
      }

      // The interaction check may replace or scale ratioImpact before the factor is computed
      // below.
      CheckForSuspiciousInteraction(_npcCharacter, ref ratioImpact);

      // Every NPC that reaches this point is reported, even with reason none; a perception is sent
      // only when there is a reason.
      SendNotoriety(_npcCharacter.GetEntityIndex(), (int)witnessReason, (int)_awarenessStateType);
      if (witnessReason != EWitnessReason.none)
      {
        SendPerception(Owner.Satellite, _npcCharacter.Satellite, (int)witnessReason);
      }

      // _notorietyDelta was already incremented above, so for an unchanged ratio this equals the
      // NPC's alert value times (delta+1)/(3·delta).
      var notorietyFactor = _notorietyDelta * ratioImpact;

      if (CommonData.Instance.IsReadabilityProfilingModeActive && notorietyFactor > 0f)
      {
        Log.Info(this.ToPrettyName(), _npcCharacter.ToPrettyName() + "'s witness reason: " + witnessReason);
      }

      Log.Development("adding {0} to notoriety", notorietyFactor);
      NotorietyHelper.AddNotoriety(Owner, notorietyFactor);
    }

    private void CheckForSuspiciousInteraction(NpcCharacter _npc, ref float _notorietyDelta)
    {
      // This acts only while an interaction is registered. Turning the interaction timer off here
      // means an NPC that sees the interaction stops the INTERACTION_TIMEOUT path in
      // CheckInteractionTimer.
      if (RegisteredInteraction != EInteractionReason.none)
      {
        m_bInteractionTimerActive = false;
        bool FoundMute = false;
        // If the NPC's interaction reasons contain any mute key, the impact becomes the avoidance
        // notoriety scaled by ForcedNotorietyRatio as a percentage, and it is also offered as a
        // ceiling. For example, avoidance 20 at ratio 50 gives 10.
        foreach (var muteReason in m_muteAlertLevelReason)
        {
          if (_npc.Awareness.GetInteractionReasons().Contains(muteReason.Key))
          {
            _notorietyDelta = m_interactionAvoidanceNotoriety;
            _notorietyDelta *= EntityManager.ForcedNotorietyRatio / 100f;
            NotorietyHelper.DecreaseNotorietyBelow(Owner, _notorietyDelta);
            FoundMute = true;
            break;
          }
        }

        var WitnessReason = EWitnessReason.none;

        if (!FoundMute)
        {
          // An air execution replaces the impact with m_interactionNotoriety. It is doubled, with
          // a floor of m_minimumNotorietyOnInteraction, when this NPC was drawn by an air
          // execution. The other reasons multiply the existing impact instead.
          if (RegisteredInteraction == EInteractionReason.air_execution)
          {
            WitnessReason = EWitnessReason.execution_witnessed_in_the_air;
            _notorietyDelta = m_interactionNotoriety;
            if (_npc.Awareness.HasBeenAttractedByInteraction(EInteractionReason.air_execution))
            {
              _notorietyDelta += m_interactionNotoriety;
              NotorietyHelper.IncreaseNotorietyAbove(Owner, m_minimumNotorietyOnInteraction);
            }
          }

          if (RegisteredInteraction == EInteractionReason.ground_execution)
          {
            // Being in crouch range or actually crouched both count as a crouched execution.
            if (Owner.IsInCrouchRange)
            {
              WitnessReason = EWitnessReason.execution_witnessed_in_crouch;
            }
            else if ((Owner as AssassinCharacter).IsCrouched)
            {
              WitnessReason = EWitnessReason.execution_witnessed_in_crouch;
            }
            else
            {
              WitnessReason = EWitnessReason.execution_witnessed_in_stand;
            }
            _notorietyDelta *= m_interactionNotoriety;
          }

          if (RegisteredInteraction == EInteractionReason.detected_with_intimidation ||
              RegisteredInteraction == EInteractionReason.detected_without_intimidation)
          {
            WitnessReason = EWitnessReason.npc_detect_player;
            _notorietyDelta *= m_interactionNotoriety;
          }
          if (RegisteredInteraction == EInteractionReason.mellee_combat ||
              RegisteredInteraction == EInteractionReason.throw_combat)
          {
            WitnessReason = EWitnessReason.combat_witnessed;
            _notorietyDelta *= m_interactionNotoriety;
          }

          if (RegisteredInteraction == EInteractionReason.interaction_witnessed)
          {
            WitnessReason = EWitnessReason.interaction_witnessed;
            _notorietyDelta *= m_interactionNotoriety;
          }

          if (CommonData.Instance.IsReadabilityProfilingModeActive)
          {
            Log.Info(this.ToPrettyName(), _npc.ToPrettyName() + "'s witness reason: " + RegisteredInteraction);
          }
        }

        // This report uses the NPC's current awareness type and is separate from the report
        // CheckForSuspiciousActions sends afterwards.
        if (WitnessReason != EWitnessReason.none)
        {
          SendNotoriety(_npc.GetEntityIndex(), (int)WitnessReason, (int)_npc.Awareness.CurrentStateType);
          SendPerception(Owner.Satellite, _npc.Satellite, (int)WitnessReason);
        }
      }
    }

    #endregion

    #endregion

    /// <summary>
    /// Snapshot of the player's status as witnesses see it, rebuilt on registration and reset every
    /// update. IsConspicuous is read from the satellite only in the constructor, and Reset leaves
    /// it unchanged.
    /// </summary>
    private class EntityStatusCache
    {
      public EntityStatusCache(AssassinCharacter _assassinCharacter)
      {
        CurrLifeState = LifeComponent.EState.CONSCIOUS;
        PrevLifeState = LifeComponent.EState.CONSCIOUS;
        CurrIsHidden = false;
        PrevIsHidden = false;
        BodyHasBeenTaken = false;
        PrevConspicious = false;
        IsConspicuous = false;
        IsConspicuous = _assassinCharacter.Satellite.IsConspicuous;

        ForceDead = false;
        ForceKillerId = null;
      }

      public void Reset()
      {
        CurrLifeState = LifeComponent.EState.CONSCIOUS;
        PrevLifeState = LifeComponent.EState.CONSCIOUS;
        CurrIsHidden = false;
        PrevIsHidden = false;
        BodyHasBeenTaken = false;
        PrevConspicious = false;
        ForceDead = false;
        ForceKillerId = null;
      }

      public LifeComponent.EState CurrLifeState { get; set; }
      public LifeComponent.EState PrevLifeState { get; set; }
      public bool CurrIsHidden { get; set; }
      public bool PrevIsHidden { get; set; }
      public bool IsConspicuous { get; set; }
      public bool BodyHasBeenTaken { get; set; }
      public bool PrevConspicious { get; set; }
      public bool ForceDead { get; set; }
      public EntityId? ForceKillerId { get; set; }


    }

    private void OnStatValueChangedEvent(StatValueChangedEvent _message)
    {
      // Damage received while the main entity's satellite is conspicuous sets a floor of 100 times
      // the new stat value. A value of 0.25 gives a floor of 25.
      if (_message.m_statName == StatManager.Get.GetStatDef("Damage_Received").Name
                && EntityManager.Main != null && EntityManager.Main.Satellite != null
                && EntityManager.Main.Satellite.IsConspicuous)
      {
        RegisterIncreaseToNotoriety(100 * _message.m_newValue);
      }
    }

    #region <NotorietyHelper>
    /// <summary>
    /// Works on the PlayerAlertLevel behind a target's AlertLevel; each cast throws if that alert
    /// level is of another type.
    /// </summary>
    private static class NotorietyHelper
    {
      /// <summary>
      /// Records 100 for the situation and overwrites any earlier value.
      /// </summary>
      public static void AddNotorietyContinuous(GameEntity _target, ENotorietyGameContinuous _notorietyGameContinuous)
      {
        ((PlayerAlertLevel)_target.AlertLevel)
            .m_gameContinuousNotoriety[_notorietyGameContinuous] = 100f;
      }

      /// <summary>
      /// Sets a ceiling only when notoriety is already at or above it. It overwrites any earlier
      /// ceiling from the same update, even a lower one.
      /// </summary>
      public static void DecreaseNotorietyBelow(GameEntity _target, float _maxValue)
      {
        var state = ((PlayerAlertLevel)_target.AlertLevel);
        if (state.m_notoriety >= _maxValue)
        {
          ((PlayerAlertLevel)_target.AlertLevel).m_decreaseToNotoriety = _maxValue;
        }
      }

      /// <summary>
      /// Raises the floor only while notoriety is at or below the value and the recorded floor is
      /// lower, so floors combine as a maximum: 9 then 25 leaves 25, and 25 then 9 also leaves 25.
      /// </summary>
      public static void IncreaseNotorietyAbove(GameEntity _target, float _minValue)
      {
        var state = ((PlayerAlertLevel)_target.AlertLevel);
        if (state.m_notoriety <= _minValue && state.m_increaseToNotoriety < _minValue)
        {
          state.m_increaseToNotoriety = _minValue;
        }
      }

      /// <summary>
      /// Applies at once instead of waiting for Reset, clamping the sum to the range from MIN_VALUE
      /// to MAX_VALUE.
      /// </summary>
      public static void AddNotoriety(GameEntity _target, float _deltaValue)
      {
        var state = ((PlayerAlertLevel)_target.AlertLevel);
        var notoriety = state.m_notoriety;

        if (notoriety + _deltaValue > NotorietyRatio.MAX_VALUE)
        {
          state.m_notoriety = NotorietyRatio.MAX_VALUE;
        }

        else if (notoriety + _deltaValue < NotorietyRatio.MIN_VALUE)
        {
          state.m_notoriety = NotorietyRatio.MIN_VALUE;
        }
        else
        {
          state.m_notoriety += _deltaValue;
        }
      }
    }
    #endregion
  }
}
