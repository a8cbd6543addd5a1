/*
 * Declares what a player character must provide. It has the same base contracts as the hireling
 * carrier (character, assassin, spatial, game-object and player-profile carriers), plus typed
 * player character state machines.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IPlayerCharacterStateMachinesCarrier : 
                IDefinitionCarrier, 
                ICharacterStateMachinesCarrier,
                IAssassinCharacterStateMachinesCarrier,
                IEntityStatsCarrier,
                IGameObjectProxyCarrier,
                IHighlightCarrier,
                ISpacialEntityCarrier,
                IStateMachinesCarrier,
                IUnityComponentCacheCarrier,
                IEntity,
                IUpdateableEntity,
                IPositionProvider,
                IPositionEntity,
                IGameObjectEntity,
                IGameEntity,
                Assets.Scripts.Mission.Logic.StateMachines.IPlayerMainCarrierEntity,
                Assets.Scripts.Mission.Logic.StateMachines.IPlayerProfileCarrierEntity
    {
        /// <summary>
        /// Typed player character state machines, kept apart from the generic StateMachines and
        /// CharacterStateMachines that the base interfaces declare.
        /// </summary>
        PlayerCharacterStateMachines PlayerCharacterStateMachines { get; }
    }
}
