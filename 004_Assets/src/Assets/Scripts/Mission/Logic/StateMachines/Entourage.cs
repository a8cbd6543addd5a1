using SharedBaseLib.Core;
using Assets.Scripts.Mission.AI.Formations;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// The members of a patrol's formation.
    /// </summary>
    public class Entourage
    {
        private readonly IFormation m_formation;

        public Entourage(IFormation _formation)
        {
            m_formation = _formation;
        }

        /// <summary>
        /// Adds the members that are enemies (guards) to <paramref name="_enemies"/>.
        /// </summary>
        public void GetEvilCharacters(ref BBList<EnemyCharacter> _enemies)
        {
            foreach (var member in m_formation.Entities)
            {
                var enemy = member.m_id.GetEntity<EnemyCharacter>();
                if (enemy != null)
                {
                    _enemies.Add(enemy);
                }
            }
        }
    }
}
