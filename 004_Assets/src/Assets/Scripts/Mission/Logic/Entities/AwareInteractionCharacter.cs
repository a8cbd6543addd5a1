/*
 * An interaction character whose state machines are handed in at construction; the public
 * constructor supplies a new AwareInteractionCharacterStateMachines. The typed properties read the
 * machines and stats back through as-casts, giving null when the stored object is of another type.
 * It also raises a CharacterDied event on request.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

using System;

using SharedBaseLib;
using SharedBaseLib.Core;


namespace Assets.Scripts.Mission.Logic.Entities
{
    public class AwareInteractionCharacter
        : InteractionCharacter
            , IAwareInteractionCharacterStatsCarrier
            , IAwareInteractionCharacterStateMachinesCarrier
            , ICharacterVitalityCarrierEntity
    {
        #region Static Properties

        /// <summary>
        /// Hard casts: calling either function with an entity that lacks the carrier interface
        /// throws InvalidCastException.
        /// </summary>
        private static Func<IEntity, Components.StateMachines> s_GetStateMachines = _entity => ((IInteractionCharacterStateMachinesCarrier)_entity).InteractionCharacterStateMachines;
        private static Func<IEntity, InteractionCharacterStats> s_GetStats = _entity => ((IAwareInteractionCharacterStatsCarrier)_entity).AwareInteractionCharacterStats;

        #endregion


        public event CharacterDiedEventHandler CharacterDied;

        public AwareInteractionCharacter()
            : this(new AwareInteractionCharacterStateMachines())
        {
        }

        /// <summary>
        /// Makes the character carry its state machines (an enemy's are its own kind).
        /// </summary>
        protected AwareInteractionCharacter(CharacterStateMachines _stateMachines)
        {
            // The same object is stored twice; InteractionCharacterStateMachines becomes null if
            // the machines are not of that type, while CharacterStateMachines keeps them
            // regardless.
            InteractionCharacterStateMachines = _stateMachines as InteractionCharacterStateMachines;
            CharacterStateMachines = _stateMachines;
            AddComponent(_stateMachines);
        }

        public AwareInteractionCharacterStats AwareInteractionCharacterStats
        {
            get { return InteractionCharacterStats as AwareInteractionCharacterStats; }
        }

        public AwareInteractionCharacterStateMachines AwareInteractionCharacterStateMachines
        {
            get { return InteractionCharacterStateMachines as AwareInteractionCharacterStateMachines; }
        }

        public ICharacterVitalityCarrier CharacterVitalityCarrier
        {
            get { return StateMachines as ICharacterVitalityCarrier; }
        }

        public HeadIcon HeadIcon { protected set; get; }

        public void InvokeCharacterDied()
        {
            // Checked because invoking an event with no subscribers would throw a
            // NullReferenceException.
            if (CharacterDied != null)
            {
                CharacterDied(this);
            }
        }
    }
}
