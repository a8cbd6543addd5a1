/*
 * Character pool contract: a pool node, a per-tick Update that returns a bool, and mission load
 * and unload hooks.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.CharacterPooling
{
    public interface ICharacterManager
    {
        GameObject CharacterPoolNode { get; }

        bool Update(float _dt);

        void OnMissionLoad();

        void OnMissionUnloaded();
    }
}
