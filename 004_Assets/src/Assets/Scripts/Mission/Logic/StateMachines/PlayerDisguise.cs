/*
 * Swaps the assassin's character mesh for the disguised state. Entering picks the mesh index
 * stored under the guard-mesh key in CommonData and plays the identity-disruption effect, leaving
 * sets mesh 0 again, and each update refreshes the owner's distraction progress.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
  using Entities;

  public partial class PlayerDisguise : StateMachineBase<AssassinCharacter, PlayerDisguise>
  {
    static PlayerDisguise() { }

    partial void InitializeStates()
    {
      SetCallbacks(Disguised, OnEnterDisguised, OnExitDisguised, OnUpdate);
    }

    #region StateMachine Callback
    #region <Disguised>

    static private void OnEnterDisguised(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<Character> _prevstate, IState<Character> _currentstate)
    {
      var entity = _statemachine.Owner as AssassinCharacter;
      ToggleCharacterMesh(entity, true);
      entity.Avatar.PlayVFX(Utilities.VisualEffectUtil.VFX_KEY_IDENTITY_DISTRUPTION, 0f);
    }

    static private void OnExitDisguised(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<Character> _prevstate, IState<Character> _currentstate)
    {
      var entity = _statemachine.Owner as AssassinCharacter;
      ToggleCharacterMesh(entity, false);
    }

    static private void OnUpdate(IStateMachine<AssassinCharacter> _statemachine, IPayload _payload, IState<Character> _currentstate)
    {
      var owner = _statemachine.Owner as AssassinCharacter;
      owner.RefreshDistractionProgress();
    }

    private static void ToggleCharacterMesh(AssassinCharacter _entity, bool _useAlternativeMesh)
    {
      // Mesh 0 is the one set on leaving, so if the stored guard index is also 0, disguising
      // leaves the mesh unchanged.
      int meshIndex = _useAlternativeMesh
        ? CommonData.Instance[CommonData.S_KEY_ASSASSIN_GUARD_MESH_INDEX, 0]
        : 0;

      _entity.CharacterMeshSet = meshIndex;
    }

    #endregion
    #endregion
  }
}
