/*
 * Builds an enemy's main state machine: the constructor registers six states with the base and
 * makes roaming the initial one.
 */
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The main state of an enemy: roaming, combat, parcour, chasing.
    /// </summary>
    public class EnemyMain : StateMachineBase<EnemyCharacter, EnemyMain>
    {
        public EnemyMain()
        {
            // Roaming, combat and parcour reuse CombatCharacterMain state types; chasing is the
            // only EnemyMain one.
            AddState(EStateType.CombatCharacterMain_Roaming);
            AddState(EStateType.CombatCharacterMain_Combat);
            AddState(EStateType.CombatCharacterMain_Parcour);
            AddState(EStateType.EnemyMain_Chasing);
            AddState(EStateType.Generic_WaitingForAnim);
            AddState(EStateType.Generic_WaitingForAnimCancelable);
            InitialState = EStateType.CombatCharacterMain_Roaming;
        }
    }
}
