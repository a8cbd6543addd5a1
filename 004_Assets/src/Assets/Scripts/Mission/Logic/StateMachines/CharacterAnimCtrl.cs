/*
 * Builds animation event playbacks for one character. It looks up the Animator component on the
 * character's game object anew for each requested event.
 */
using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// Sends animation events to a character's animator.
    /// </summary>
    public class CharacterAnimCtrl
    {
        private readonly Character m_character;

        public CharacterAnimCtrl(Character _character)
        {
            m_character = _character;
        }

        public AnimEventPlayback Event(string _event)
        {
            // A character without a game object gets a playback with a null animator, so its Play
            // does nothing.
            var animator = m_character.GameObject != null ? m_character.GameObject.GetComponent<Animator>() : null;
            return new AnimEventPlayback(animator, _event);
        }
    }
}
