using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// An aware character that fights the player
    /// </summary>
    public partial class EnemyCharacter : AwareInteractionCharacter, IEnemyNpcStatsCarrier, IEnemyCharacterStateMachinesCarrier
    {
        public EnemyNpcStats EnemyNpcStats { get; protected set; }

        public EnemyCharacterStateMachines EnemyCharacterStateMachines { get; protected set; }

        public EnemyCharacter()
            : base(new EnemyCharacterStateMachines())
        {
            EnemyCharacterStateMachines = (EnemyCharacterStateMachines)CharacterStateMachines;
        }

        /// <summary>
        /// The awareness states in which an enemy suspects the player (its witness raises the player's notoriety).
        /// </summary>
        public static readonly AwarenessStates s_cSuspiciousStates = new AwarenessStates(
            EStateType.INDECISIVE,
            EStateType.SUSPECTED,
            EStateType.EXPOSED,
            EStateType.CHASED,
            EStateType.ATTACKED,
            EStateType.ABOUSED,
            EStateType.ARRESTED,
            EStateType.DISQUALIFIED,
            EStateType.INTIMIDATED,
            EStateType.WEIRD);

        /// <summary>
        /// The courtesans' patrol that seduces the enemy, which it follows.
        /// </summary>
        public Patrol SuicideTarget { get; set; }
    }
}
