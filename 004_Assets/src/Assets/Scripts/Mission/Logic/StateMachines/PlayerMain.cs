/*
 * Runs the assassin's main gameplay state machine. It binds enter, exit and update callbacks for
 * roaming, combat, parkour, object and NPC interaction, hiding in objects or patrols, being chased
 * and three kinds of assassination. The general update works only while the player is underworld:
 * it drops stale inputs and shows or restores alternative labels on overriding interactions.
 * Several states keep their data in a payload owned by the state, reached through
 * OwnerState(...).PayloadSelf, and combat shares an animation counter with the assassination
 * states.
 */
using System.Collections.Generic;
using SolraDor.Messenger;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
  #region <Usings>
  using Entities;
  using SharedDataLib;
  using System;
  using Utilities;
  using UnityEngine;
  using Assets.Scripts.Mission.UI.LogicInterface;

  #endregion // </Usings>

  public partial class PlayerMain : StateMachineAnimListeningBase<AssassinCharacter, PlayerMain>
  {
    static PlayerMain() { }

    partial void InitializeStates()
    {
      // The nested state classes are added together with their callbacks; the other states are
      // named by type and only get callbacks attached here.
      AddState(CombatState.s_cState, OnEnterCombat, OnExitCombat, OnUpdateCombat);
      AddState(ParcourState.s_cState, OnEnterParcour);
      AddState(InteractingWithEntityState.s_cState, OnEnterInteractWithObject, OnExitInteractWithObject, OnUpdateInteractWithObject);
      AddState(HidingInObjectState.s_cState, OnEnterHidingInObject, OnExitHidingInObject, OnUpdateHidingInObject);
      AddState(HidingInPatrolState.s_cState, OnEnterHidingInPatrol, OnExitHidingInPatrol, OnUpdateHidingInPatrol);
      SetCallbacks(Roaming.s_cState.StateType, OnEnterRoaming, OnExitRoaming, OnUpdateRoaming);
      SetCallbacks(EStateType.Generic_WaitingForAnim, OnEnterWaitingForAnim);
      SetCallbacks(EStateType.PlayerMain_HidingInObjectExitAndMoveTo, OnEnterHidingInObjectExitAndMoveTo);
      SetCallbacks(EStateType.PlayerMain_NpcInteraction, OnEnterNpcInteraction, OnExitNpcInteraction);
      SetCallbacks(EStateType.PlayerMain_BeingChased, OnEnterBeingChased, OnExitBeingChased, OnUpdateBeingChased);
      SetCallbacks(EStateType.PlayerMain_AssassinationStealth, OnEnterAssassinationStealth, OnExitAssassinationStealth);
      SetCallbacks(EStateType.PlayerMain_AssassinationLeap, OnEnterAssassinationLeap, OnExitAssassinationLeap);
      SetCallbacks(EStateType.PlayerMain_AssassinationAir, OnEnterAssassinationAir, OnExitAssassinationAir);
      GeneralUpdate = OnUpdateGeneral;
    }

    public override void OnRegistered()
    {
      base.OnRegistered();
      // Removing before adding keeps a repeated registration from subscribing EventHandler twice.
      EventManager.OnEvent -= EventHandler;
      EventManager.OnEvent += EventHandler;
    }

    public EFloorType FloorType { private set; get; }

    #region <Update> Methods
    static private void OnUpdateGeneral(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _state)
    {
      var stateMachine = _stateMachine as PlayerMain;
      if (GameplayManager.GameControllerRef.IsPlayerUnderworld())
      {
        var owner = _stateMachine.Owner;
        // Once the controller has left the landmark's starting state, the input cache is reset and
        // leading recorded inputs at or before the local time are dropped. At local time 3.0 with
        // entries at 2.5, 3.0 and 3.4, the first two go and 3.4 remains.
        if (owner.PlayerLandmark.StartingState != null && owner.PlayerLandmark.StartingState != owner.ActorController.CurrentState)
        {
          // clear useless Input cache when passing to Nav
          var inputs = owner.ActorController.Inputs;
          inputs.Reset();

          var recordedInputs = owner.SatelliteRecordedInputBuffer.GetRecordedInputsInLocalTime(owner.ActorController.LocalTimeSec);

          while (recordedInputs.Count > 0 && recordedInputs[0].GetLocalTimeSec() <= owner.ActorController.LocalTimeSec)
          {
            recordedInputs.PopFront();
          }
        }

        // Each overriding interaction that is still detected (automatic first, then on-action)
        // shows its alternative label. When overrides are not persistent it is queued for
        // restoring. An entry that is no longer detected hits continue, so it is neither
        // relabelled nor queued.
        for (int i = 0; i < stateMachine.m_overridingInteractions.Count; ++i)
        {
          var interaction = stateMachine.m_overridingInteractions.KeyAt(i);
          if (interaction)
          {
            var foundInteraction = owner.DetectComponent.AutomaticInteractions.Find(_inter => _inter == interaction);

            if (foundInteraction == null)
            {
              foundInteraction = owner.DetectComponent.OnActionInteractions.Find(_inter => _inter == interaction);
            }

            if (foundInteraction == null)
            {
              continue;
            }

            foundInteraction.SetLabelAlt(stateMachine.m_overridingInteractions[i]);
          }

          if (!stateMachine.OverridingInteractionPersisitent)
          {
            stateMachine.m_overrideInteractionThisFrame.Add(interaction);
          }
        }

        // The index never advances. Each pass removes the front entry from both collections, so
        // the loop ends once the queue is empty, including on the continue path.
        for (int i = 0; i < stateMachine.m_overrideInteractionThisFrame.Count;)
        {
          var interaction = stateMachine.m_overrideInteractionThisFrame[i];
          stateMachine.m_overridingInteractions.Remove(interaction);
          stateMachine.m_overrideInteractionThisFrame.Remove(interaction);

          if (interaction)
          {
            var foundInteraction = owner.DetectComponent.AutomaticInteractions.Find(_inter => _inter == interaction);
            if (foundInteraction == null)
            {
              foundInteraction = owner.DetectComponent.OnActionInteractions.Find(_inter => _inter == interaction);
            }

            if (foundInteraction == null)
            {
              continue;
            }

            foundInteraction.RestoreLabel();
          }
        }
      }
    }

    #endregion // </Update> Methods



    #region <StateMachine Callback>
    #region <Roaming>

    static private void OnEnterRoaming(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var payload = _payload as GeneralPayload;

      // Only an interaction payload whose interaction is an ExecutableInteractionPoint copies the
      // owner's floor type into FloorType.
      if (payload.InteractionPayload != null)
      {
        // Try to force the intersection with player model when
        // triggered with an interactionPoint which is on an other floor.
        if ((payload.InteractionPayload.Interaction as ExecutableInteractionPoint) != null)
        {
          var state = _stateMachine as PlayerMain;
          state.FloorType = _stateMachine.Owner.FloorType;
        }
      }
    }

    static private void OnExitRoaming(
        IStateMachine<AssassinCharacter> stateMachine,
        IPayload payload,
        IState<AssassinCharacter> currentState,
        IState<AssassinCharacter> nextState)
    {
      var owner = stateMachine.Owner;

      // A saved locomotion state is discarded on leaving roaming, but only when the controller's
      // current state is a LocomotionState.
      var locomotion = owner.ActorController.CurrentState as LocomotionState;
      if (locomotion != null)
      {
        locomotion.ClearSavedState();
      }
    }

    static private void OnUpdateRoaming(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _state)
    {
    }
    #endregion

    #region <Combat>

    static private void OnEnterCombat(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var stateMachine = _stateMachine as PlayerMain;
      // Each combat entry uses up one animation. The assassination states set the counter to
      // m_nextOnEnterCombatIncrement, so with an increment of 2 a stealth kill followed by combat
      // leaves 1.
      stateMachine.m_AnimsToConsume -= 1;
    }

    static private void OnUpdateCombat(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _state)
    {
      var stateMachine = _stateMachine as PlayerMain;
      // The increment is added back once the counter reaches zero or below: with an increment of
      // 2, a counter at 0 becomes 2 and one at -1 becomes 1.
      if (stateMachine.m_AnimsToConsume <= 0)
      {
        stateMachine.m_AnimsToConsume += stateMachine.m_nextOnEnterCombatIncrement;
      }
    }

    static private void OnExitCombat(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      var payload = _payload as GeneralPayload;
      // The combat-attempt payload belongs to the CombatAttempt state. Unless the exit payload
      // sets NoStateChange, leaving combat always chains into a combat attempt.
      var payloadCombatAttempt = OwnerState<CallbackDelayState<AssassinCharacter>>(_stateMachine, CombatAttempt.s_cState).PayloadSelf;

      if (!payload.NoStateChange)
      {
        _stateMachine.ChangeState(CombatAttempt.s_cState, payloadCombatAttempt);
      }
    }

    private static void RetractHiddenBlades(IStateMachine<AssassinCharacter> _stateMachine)
    {
      // Feeds a synthetic gamepad action, with no id and R2Emu as its release code, through the
      // actor's input processing.
      var actorCtrl = _stateMachine.Owner.ActorController;

      //simulate R2 up to internal wpn stac state
      PlayerAction virtualAction = new PlayerAction();
      virtualAction.m_id = PlayerAction.E_Action.none;
      virtualAction.m_type = PlayerAction.E_Type.gamepad;
      virtualAction.m_codeUp = InputManager.R2Emu;

      actorCtrl.Inputs.Process(virtualAction);
    }

    static private void OnEnterAssassinationStealth(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var stateMachine = _stateMachine as PlayerMain;
      stateMachine.m_AnimsToConsume = stateMachine.m_nextOnEnterCombatIncrement;
    }

    static private void OnExitAssassinationStealth(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      // Blades are retracted only for a gamepad signal, with a target, with
      // RetractHiddenBladeOnRelease set and when the blade item's y position is exactly 0.
      if ((_payload as GeneralPayload).SignalType == PlayerAction.E_Type.gamepad.ToPackedString())
      {
        var payload = _payload as AssassinationStealthPayload;

        if (payload != null && payload.Target != null && RetractHiddenBladeOnRelease)
        {
          var player = _statemachine.Owner;

          if (player.PlayerObj != null)
          {
            Vector3 itemPosition = player.PlayerObj.HiddenBladesData.CurrentItemPosition;
            if (itemPosition.y == 0)
            {
              RetractHiddenBlades(_statemachine);
            }
          }

        }
      }
    }

    static private void OnEnterAssassinationLeap(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var stateMachine = _stateMachine as PlayerMain;
      stateMachine.m_AnimsToConsume = stateMachine.m_nextOnEnterCombatIncrement;
    }

    static private void OnExitAssassinationLeap(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      if ((_payload as GeneralPayload).SignalType == PlayerAction.E_Type.gamepad.ToPackedString())
      {
        var payload = _payload as AssassinationLeapPayload;
        if (payload != null && payload.Target != null && RetractHiddenBladeOnRelease)
        {
          var player = _statemachine.Owner;
          // The leap and air exits play the AckHiddenBLEnd animation event instead, and dispose
          // the returned handle right after Play.
          var ps = player.AnimCtrl.Event("AckHiddenBLEnd");
          ps.Play();
          ps.Dispose();
        }
      }
    }

    static private void OnEnterAssassinationAir(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var stateMachine = _stateMachine as PlayerMain;
      stateMachine.m_AnimsToConsume = stateMachine.m_nextOnEnterCombatIncrement;
    }

    static private void OnExitAssassinationAir(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      if ((_payload as GeneralPayload).SignalType == PlayerAction.E_Type.gamepad.ToPackedString())
      {
        var payload = _payload as AssassinationAirPayload;
        if (payload != null && payload.Target != null && RetractHiddenBladeOnRelease)
        {
          var player = _statemachine.Owner;
          var ps = player.AnimCtrl.Event("AckHiddenBLEnd");
          ps.Play();
          ps.Dispose();
        }
      }
    }
    #endregion // </Combat>

    #region <Hiding>
    /// <summary>
    /// Hidden in a hideout (bench, haystack, rooftop garden), the assassin can kill from it.
    /// </summary>
    static private void OnEnterHidingInObject(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var owner = _stateMachine.Owner;
      // Handles a null owner and an invalid hidden-in id; OnEnterHideout runs only when a
      // kill-from-hideout exists for that entity.
      var killFromHideout = owner != null && owner.HiddenInEntityId.IsValid() ? owner.GetKillFromHideout(owner.HiddenInEntityId.GetEntity()) : null;
      if (killFromHideout != null)
      {
        killFromHideout.OnEnterHideout();
      }
    }

    static private void OnExitHidingInObject(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      var stateMachine = _statemachine as PlayerMain;

      var owner = _statemachine.Owner as AssassinCharacter;
      var killFromHideout = owner.HiddenInEntityId.IsValid() ? owner.GetKillFromHideout(owner.HiddenInEntityId.GetEntity()) : null;
      if (killFromHideout != null)
      {
        killFromHideout.OnExitHideout();
      }
      // Input handling is entered again on every exit, before the reveal and re-hide checks.
      owner.ActorController.InputHandler.Enter();

      // register roughness on reveal
      if (owner.HiddenInEntityId.IsValid())
      {
        // Revealing a soft cover registers its ground level; other hidden entities get no
        // registration.
        var hiddenObject = owner.HiddenInEntityId.GetEntity() as ISoftCover;
        if (hiddenObject != null)
        {
          GameplayRegister.OnRevealGameEntityWithGroundLevel(hiddenObject);
        }
      }

      if (stateMachine != null)
      {
        // If the controller is still in the first PlayerHide behaviour and the hide trigger is
        // inside an InputCover with a hiding spot, the machine re-enters HidingInObject from
        // within its own exit, aimed at that entity and spot.
        if (owner.ActorController.CurrentState.Uid == PlayerHide.s_cState.m_aBehaviours[0].Uid)
        {
          HidingLocation location;
          bool isInside = owner.SatelliteHideMarkerTrigger.IsInside(out location);
          if (isInside && location.Entity is InputCover && location.HidingSpot != null)
          {
            HidingInObjectState.HidingInObjectPayload payload;
            payload = OwnerState<PlayerMain.HidingInObjectState>(_statemachine, PlayerMain.HidingInObjectState.s_cState).PayloadSelf;
            // Reset clears the entity id, puts the OnlyWhenTriggerIn predicate back and clears
            // ShouldExit before the new target is written.
            payload.Reset();
            payload.EntityId = location.Entity.EntityId;
            payload.Destination = location.HidingSpot.gameObject.transform.position;
            _statemachine.ChangeState(PlayerMain.HidingInObjectState.s_cState, payload);
          }
        }
      }
    }

    static private void OnUpdateHidingInObject(
        IStateMachine<AssassinCharacter> _stateMachine,
        IPayload _payload,
        IState<AssassinCharacter> _state)
    {
      // Reads the state-owned payload, not the callback argument.
      var payload = OwnerState<HidingInObjectState>(_stateMachine, HidingInObjectState.s_cState).PayloadSelf;
      var owner = _stateMachine.Owner;

      {
        // Use different logic from owner.CanHideInObject because
        // the player model might be slightly inside the already hidden entity and be ejected at the start of the hide state
        HidingLocation location;
        // Staying hidden needs an unexpired hide timer, a predicate hit on an InputCover with a
        // hiding spot and no exit request. Stealth is then UNLIT when IsInside also succeeds, and
        // LIT otherwise.
        if (!payload.HideTimer.PollExpiration()
          && owner.SatelliteHideMarkerTrigger.Predicate(out location)
          && location.Entity is InputCover
          && location.HidingSpot != null
          && !payload.ShouldExit)
        {
          // Read Shader null-check-ref at SoftHideController.CommonSoftCover.IsHideInside()
          HidingLocation insideLocation;
          EStealthZoneType inside = owner.SatelliteHideMarkerTrigger.IsInside(out insideLocation) ? EStealthZoneType.UNLIT : EStealthZoneType.LIT;

          owner.ComputeStealth((uint)inside);

          return;
        }

        // If any condition fails, LIT stealth is computed, the machine returns to roaming and
        // PlayerPopFromHideObject is posted.
        owner.ComputeStealth((uint)EStealthZoneType.LIT);
      }

      _stateMachine.ChangeState(Roaming.s_cState);
      EventManager.Broadcaster.PostEvent(EventHandle.PlayerPopFromHideObject);
    }

    static private void OnEnterHidingInObjectExitAndMoveTo(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var payload = OwnerState<HidingInObjectState>(_stateMachine, HidingInObjectState.s_cState).PayloadSelf;
      var owner = _stateMachine.Owner;

      // Steers assisted locomotion toward the destination saved in the hiding payload.
      owner.ActorController.AssistedLocomotion.Destination = payload.Destination;
    }

    static private void OnEnterHidingInPatrol(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevState, IState<AssassinCharacter> _currentState)
    {
      var payload = OwnerState<HidingInPatrolState>(_stateMachine, HidingInPatrolState.s_cState).PayloadSelf;
      // ShouldExit is cleared on entry and PatrolId on exit; the update returns to roaming as soon
      // as either one signals an end.
      payload.ShouldExit = false;
    }

    static private void OnExitHidingInPatrol(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      var payload = OwnerState<HidingInPatrolState>(_stateMachine, HidingInPatrolState.s_cState).PayloadSelf;
      payload.Reset();
    }

    static private void OnUpdateHidingInPatrol(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _state)
    {
      var payload = OwnerState<HidingInPatrolState>(_stateMachine, HidingInPatrolState.s_cState).PayloadSelf;

      if (payload.ShouldExit || !payload.PatrolId.IsValid())
      {
        _stateMachine.ChangeState(Roaming.s_cState);
      }
    }

    #endregion // </Hiding>

    #region <Chasing>
    static private void OnEnterBeingChased(
        IStateMachine<AssassinCharacter> _statemachine,
        IPayload _payload,
        IState<AssassinCharacter> _prevstate,
        IState<AssassinCharacter> _currentstate)
    {
      var statemachine = _statemachine as PlayerMain;

      var owner = _statemachine.Owner;

      // Stores the stealth zone at the start of the chase; the update compares against it to catch
      // the moment the player leaves an UNLIT zone.
      statemachine.m_lastStealthZone = owner.StealthZone;

      // Put posture backup
      statemachine.m_stateMachSaved = null;

      // Only ground locomotion is saved, as its uid plus the controller's own saved state. In any
      // other state m_stateMachSaved stays null and the timer path restores nothing.
      if (owner.ActorController != null && owner.ActorController.CurrentState != null)
      {
        if (owner.ActorController.CurrentState.Uid == GroundLocomotion.s_cState.Uid)
        {
          statemachine.m_stateMachSaved = owner.ActorController.CurrentState.Uid;

          owner.ActorController.CurrentLocomotionController.SaveController();
        }
      }

      // Swith to Forced Chased movement. Try exit from hide etc..
      owner.IsLegallyChased = true;

      /* If the Chase Behaviour is PURSUED, we need to start the chased indicator timer.
       * otherwise put to false.
       */

      statemachine.m_isInsideChasedTimer = _currentstate.Uid != AssistedChase.s_cState.Uid;
      // The indicator timer values are reset on every entry into the chase.
      statemachine.m_chasedIndicatorTimer.ResetValues();
    }

    static private void OnUpdateBeingChased(
        IStateMachine<AssassinCharacter> _stateMachine,
        IPayload _payload,
        IState<AssassinCharacter> _state)
    {
      var statemachine = _stateMachine as PlayerMain;

      var owner = _stateMachine.Owner;

      // Leaving an UNLIT zone updates the stored zone, so this runs once per exit from it. Outside
      // AssistedChase it calls CheckCheckpointStateCertified with false.
      if (statemachine.m_lastStealthZone == EStealthZoneType.UNLIT
          && owner.StealthZone != EStealthZoneType.UNLIT)
      {
        statemachine.m_lastStealthZone = owner.StealthZone;

        if (_state.Uid != AssistedChase.s_cState.Uid)
        {
          CheckpointManager.CheckCheckpointStateCertified(false);
        }
      }

      bool requestChase = false;

      // A remembered NPC that is no longer SUSPECTED requests a chase, and so does a shot while
      // ShootChaseRestore is set; that flag is used up.
      if (statemachine.m_lastSawSuspected != null)
      {
        if (statemachine.m_lastSawSuspected.AlertState != AlertState.SUSPECTED)
        {
          requestChase = true;
        }
      }

      // Restauration chase
      if (owner.IsShotNow && _stateMachine.Owner.ShootChaseRestore)
      {
        _stateMachine.Owner.ShootChaseRestore = false;
        requestChase = true;
      }

      if (statemachine.m_isInsideChasedTimer)
      {
        // On expiry of the indicator timer, a saved ground locomotion is restored, a state-changed
        // event is raised with the controller's current uid, and the remembered NPC and the chase
        // request are cleared.
        if (statemachine.m_chasedIndicatorTimer.PollExpiration())
        {
          statemachine.m_isInsideChasedTimer = false;

          if (statemachine.m_stateMachSaved != null
              && statemachine.m_stateMachSaved.Value == GroundLocomotion.s_cState.Uid)
          {
            // Return to ground locomotion.
            owner.ActorController.CurrentLocomotionController.RestoreController(owner.IsUsingEntity == false);
            var stateChange = GameplayStateChangedEvent.Get(owner.ActorController.CurrentState.Uid, statemachine, true);
            EventManager.RaiseEvent(GameplayStateChangedEvent.EventHandle.EventHandleId, stateChange);
          }

          statemachine.m_lastSawSuspected = null;
          requestChase = false;
        }
      }

      // Fail safe, use chase restore when AS loses status
      // Some may also do it later (since transistion seems to be done after/on lost AS) but this one might be enough to fail-safe.
      if (!owner.IsLegallyChased)
      {
        requestChase = true;
      }

      // Every chase request ends by setting IsLegallyChased back to true.
      if (requestChase)
      {
        requestChase = false;
        owner.IsLegallyChased = true;
      }
    }

    static private void OnExitBeingChased(
        IStateMachine<AssassinCharacter> _statemachine,
        IPayload _payload,
        IState<AssassinCharacter> _prevstate,
        IState<AssassinCharacter> _currentstate)
    {
      var owner = _statemachine.Owner;

      // Exit clears the legal-chase flag that entry and update set.
      owner.IsLegallyChased = false;

      /* Reset the last sawSuspected to null on exit chase as we are no longer
       * chased thus not affraid of what is seeing us.
       */
      var statemachine = _statemachine as PlayerMain;
      statemachine.m_lastSawSuspected = null;
    }
    #endregion

    #region <interactwithobject>

    static private void OnEnterInteractWithObject(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      var newState = 0x000C;
      // Raised with a fixed state id rather than a state uid, unlike the restore path in
      // OnUpdateBeingChased.
      var stateChange = GameplayStateChangedEvent.Get(newState, _statemachine);
      EventManager.RaiseEvent(GameplayStateChangedEvent.EventHandle.EventHandleId, stateChange);
    }

    static private void OnUpdateInteractWithObject(IStateMachine<AssassinCharacter> _stateMachine, IPayload _payload, IState<AssassinCharacter> _state)
    {
      var owner = _stateMachine.Owner;

      var payload = OwnerState<InteractingWithEntityState>(_stateMachine, InteractingWithEntityState.s_cState).PayloadSelf;

      // Applies the payload destination to assisted locomotion again on every update.
      owner.ActorController.AssistedLocomotion.Destination = payload.Destination;

      var eventManager = EventManager.Broadcaster;
      {
        // Drains every queued player skill event in the same update. Any arrow skill event whose
        // description contains "arrow" switches the machine to InactiveHacking.
        while (eventManager.PeekMessage(EventHandle.PlayerSkillEvent))
        {
          _payload = eventManager.GetMessage(EventHandle.PlayerSkillEvent);

          var skillEvent = _payload as SkillEvent;

          if (skillEvent != null && skillEvent.EventType == ESkillEventType.ARROW)
          {
            const string cArrow = "arrow";
            if (skillEvent.Description.Contains(cArrow))
            {
              owner.StateMachinePlayerMain.ChangeState(InactiveHacking.s_cState);
            }
          }
        }
      }
    }

    static private void OnExitInteractWithObject(
        IStateMachine<AssassinCharacter> stateMachine,
        IPayload payload,
        IState<AssassinCharacter> currentState,
        IState<AssassinCharacter> nextState)
    {
      var owner = stateMachine.Owner;
      // Sets the simple-interaction delay flag with a bitwise OR, keeping the other flags. The
      // cast that follows throws if the payload is not a WaitingOnCheckerPayload.
      owner.DetectComponent.DefaultProperties.ExecutableDelayEffectTag |= ExecutableDelayEffectTags.EXECUTABLE_DELAY_ON_SIMPLE_INTERACTION;

      ((WaitingOnCheckerPayload)payload).Reset();
    }

    #endregion

    #region <NpcInteraction>

    static private void OnEnterNpcInteraction(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<AssassinCharacter> _prevstate, IState<AssassinCharacter> _currentstate)
    {
      var newState = 0x000D;
      var stateChange = GameplayStateChangedEvent.Get(newState, _statemachine);
      EventManager.RaiseEvent(GameplayStateChangedEvent.EventHandle.EventHandleId, stateChange);
    }

    static private void OnExitNpcInteraction(
        IStateMachine<AssassinCharacter> stateMachine,
        IPayload payload,
        IState<AssassinCharacter> currentState,
        IState<AssassinCharacter> nextState)
    {
      ((WaitingOnCheckerPayload)payload).Reset();
    }

    #endregion

    #region <Parcour And Lob >

    static private void OnEnterParcour(
        IStateMachine<AssassinCharacter> stateMachine,
        IPayload payload,
        IState<AssassinCharacter> prevState,
        IState<AssassinCharacter> currentState)
    {
      var owner = stateMachine.Owner;
      var newState = 0x0002;
      var stateChange = GameplayStateChangedEvent.Get(newState, stateMachine);
      EventManager.RaiseEvent(GameplayStateChangedEvent.EventHandle.EventHandleId, stateChange);

      var payloadstate = OwnerState<ParcourState>(stateMachine, ParcourState.s_cState).PayloadSelf;


      // Copies the owner's parkour destination into the state-owned payload on each entry.
      payloadstate.ParcourDestination = owner.ParkourDestination;
    }

    #endregion

    #region <Waiting On Anim>

    static private void OnEnterWaitingForAnim(
        IStateMachine<AssassinCharacter> stateMachine,
        IPayload payload,
        IState<AssassinCharacter> prevState,
        IState<AssassinCharacter> currentState)
    {
      var owner = stateMachine.Owner;
      // Moves the actor controller straight to WaitingAI; this machine's own state is not changed
      // here.
      owner.ActorController.EnterNextState(WaitingAI.s_cState);
    }

    #endregion
    #endregion // </StateMachine Callback>


    public class InteractingWithEntityState : PredicateCallbackDelayState<AssassinCharacter>
    {
      public static readonly InteractingWithEntityState s_cState = new InteractingWithEntityState { StateType = EStateType.PlayerMain_ObjectInteraction };

      /// <summary>
      /// Casts the state's generic payload with as, so the result is null when the payload is of
      /// another type.
      /// </summary>
      public new InteractingWithEntityPayload PayloadSelf
      {
        get { return Payload as InteractingWithEntityPayload; }
      }

      #region <CallbackDelayStatePayload>
      public class InteractingWithEntityPayload : PredicateCallbackPayload
      {
        #region <Interface> API
        /// <summary>
        /// Clears only the entity id; Destination keeps its last value.
        /// </summary>
        public override void Reset()
        {
          EntityId = EntityId.InvalidId;
        }

        public EntityId EntityId
        {
          set;
          get;
        }

        public UnityEngine.Vector3 Destination
        {
          set;
          get;
        }
        #endregion
      }
      #endregion
    }


    public class HidingInObjectState : InteractingWithEntityState
    {
      /// <summary>
      /// The new s_cState hides the base one, so HidingInObject and InteractingWithEntity are
      /// separate instances with their own StateType.
      /// </summary>
      public static readonly new HidingInObjectState s_cState = new HidingInObjectState { StateType = EStateType.PlayerMain_HidingInObject };

      public new HidingInObjectPayload PayloadSelf
      {
        get { return Payload as HidingInObjectPayload; }
      }



      #region <CallbackDelayStatePayload>
      public class HidingInObjectPayload : InteractingWithEntityPayload
      {
        /// <summary>
        /// How long the player may stay hidden.
        /// </summary>
        public SimpleGameTimer HideTimer { get; } = new SimpleGameTimer();

        /// <summary>
        /// Whether the player is inside the trigger of the hiding place.
        /// </summary>
        public bool IsInsideTrigger { get; set; }

        /// <summary>
        /// Installed as Predicate by Reset, so the payload's predicate reports IsInsideTrigger.
        /// </summary>
        private bool OnlyWhenTriggerIn()
        {
          return IsInsideTrigger;
        }

        #region <Interface> API
        /// <summary>
        /// The base call clears the entity id. HideTimer, Destination and IsInsideTrigger keep
        /// their values.
        /// </summary>
        public override void Reset()
        {
          base.Reset();
          Predicate = OnlyWhenTriggerIn;
          ShouldExit = false;
        }

        public bool ShouldExit
        {
          set;
          get;
        }
        #endregion
      }
      #endregion
    }



    public class ParcourState : CallbackDelayState<AssassinCharacter>
    {
      public static readonly ParcourState s_cState = new ParcourState { StateType = EStateType.CombatCharacterMain_Parcour };

      public new ParcourPayload PayloadSelf
      {
        get { return Payload as ParcourPayload; }
      }

      #region <CallbackDelayStatePayload>
      public class ParcourPayload : CallbackPayload
      {
        #region <Interface> API
        public override void Reset()
        {
        }

        /// <summary>
        /// Write-only from outside: OnEnterParcour sets it, and only ParcourPayload itself can read
        /// it.
        /// </summary>
        public UnityEngine.Vector3 ParcourDestination
        {
          set;
          private get;
        }
        #endregion
      }
      #endregion
    }

    public class HidingInPatrolState : CallbackDelayState<AssassinCharacter>
    {
      public static readonly HidingInPatrolState s_cState = new HidingInPatrolState { StateType = EStateType.PlayerMain_HidingInPatrol };

      public new HidingInPatrolPayload PayloadSelf
      {
        get { return Payload as HidingInPatrolPayload; }
      }

      #region <CallbackDelayStatePayload>
      public class HidingInPatrolPayload : CallbackPayload
      {
        #region <Interface> API
        /// <summary>
        /// Clears PatrolId but not ShouldExit; OnEnterHidingInPatrol clears ShouldExit instead.
        /// </summary>
        public override void Reset()
        {
          PatrolId = EntityId.InvalidId;
        }

        public EntityId PatrolId
        {
          set;
          get;
        }

        public bool ShouldExit
        {
          set;
          get;
        }
        #endregion
      }
      #endregion
    }


    public class CombatState : CallbackDelayState<AssassinCharacter>
    {
      public static readonly CombatState s_cState = new CombatState { StateType = EStateType.CombatCharacterMain_Combat };

      #region <CallbackDelayStatePayload>
      public class Payload : CallbackPayload
      {
        #region <Interface> API
        /// <summary>
        /// Instigator and Target are write-only from outside, and Reset leaves them set.
        /// </summary>
        public Character Instigator
        {
          set;
          private get;
        }

        public Character Target
        {
          set;
          private get;
        }

        public override void Reset()
        {
        }
        #endregion
      }
      #endregion
    }


    public class TargetState : CallbackDelayState<AssassinCharacter>
    {
      #region <Callback Payload>
      public class Payload : CallbackPayload
      {

        #region <Interface> API
        public EnemyCharacter Target
        {
          set;
          private get;
        }


        public override void Reset()
        {

        }
        #endregion
      }
      #endregion
    }
  }
}
