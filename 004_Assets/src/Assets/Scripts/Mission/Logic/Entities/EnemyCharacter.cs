using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities
{
    /// <summary>
    /// An aware character that fights the player
    /// </summary>
    public class EnemyCharacter : AwareInteractionCharacter, IEnemyNpcStatsCarrier, IEnemyCharacterStateMachinesCarrier
    {
        public EnemyNpcStats EnemyNpcStats { get; protected set; }

        public EnemyCharacterStateMachines EnemyCharacterStateMachines { get; protected set; }
    }
}
