/*
 * Collects a player character's logic components in a fixed order so a caller can attach them in
 * one pass. Components the player lacks (null) are left out, so the set can be shorter than the
 * list of Add calls.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic.Components;

namespace Assets.Scripts.Mission.Logic.Entities.Spawn
{
    /// <summary>
    /// The logic components that make a player character: stats, rules, skills, interactions, vision, state machines
    /// </summary>
    public class PlayerComponentSet
    {
        private readonly List<IComponent> m_Components = new List<IComponent>();

        /// <summary>
        /// The order of these calls is the order Components yields them: stats first, state
        /// machines last.
        /// </summary>
        public PlayerComponentSet(PlayerCharacter _player)
        {
            Player = _player;
            Add(_player.PlayerStats);
            Add(_player.Rules);
            Add(_player.Skills);
            Add(_player.Buffs);
            Add(_player.AssassinInteraction);
            Add(_player.KillFromHaystack);
            Add(_player.KillFromBench);
            Add(_player.KillFromRooftopGarden);
            Add(_player.PlayerEventHandler);
            Add(_player.Vision);
            Add(_player.HeadIcon);
            Add(_player.StateMachines);
        }

        public PlayerCharacter Player { get; private set; }

        public IEnumerable<IComponent> Components
        {
            get { return m_Components; }
        }

        /// <summary>
        /// Null is skipped, but the same component given twice would be listed twice.
        /// </summary>
        private void Add(IComponent _component)
        {
            if (_component != null)
            {
                m_Components.Add(_component);
            }
        }
    }
}
