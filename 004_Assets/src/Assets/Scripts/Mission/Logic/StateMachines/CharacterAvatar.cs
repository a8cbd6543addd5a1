using UnityEngine;
using Assets.Scripts.Mission.Logic.Entities;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// How a character looks: the visual effects played on it.
    /// </summary>
    public class CharacterAvatar
    {
        private readonly Character m_character;

        public CharacterAvatar(Character _character)
        {
            m_character = _character;
        }

        /// <summary>
        /// Plays the visual effect of that key (a resource of that name) on the character; it goes after <paramref name="_lifeTime"/>
        /// seconds, or stays if that is 0.
        /// </summary>
        public void PlayVFX(string _key, float _lifeTime)
        {
            // The key is a path under a Resources folder; an unknown key loads null and nothing
            // plays.
            var prefab = Resources.Load<GameObject>(_key);
            // A character without a transform has nothing to attach the effect to.
            if (prefab == null || m_character.Transform == null)
            {
                return;
            }
            var vfx = UnityEngine.Object.Instantiate(prefab, m_character.Transform.position, m_character.Transform.rotation);
            // Parenting makes the effect follow the character, and Unity destroys it together with
            // the character.
            vfx.transform.parent = m_character.Transform;
            // A lifetime of 0 or less keeps the effect until the character itself is destroyed.
            if (_lifeTime > 0f)
            {
                UnityEngine.Object.Destroy(vfx, _lifeTime);
            }
        }
    }
}
