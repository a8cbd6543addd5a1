/*
 * Declares what a hireling entity must provide: typed hireling state machines on top of the
 * character, assassin, stats, spatial, game-object and player-profile carrier contracts. Its base
 * list is identical to the player character state machines carrier.
 */
namespace Assets.Scripts.Mission.Logic.Components
{
    public interface IHirelingCharacterStateMachinesCarrier : 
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
        /// Typed hireling state machines, separate from the generic StateMachines and
        /// CharacterStateMachines that the base interfaces declare.
        /// </summary>
        HirelingCharacterStateMachines HirelingCharacterStateMachines { get; }
    }
}
