/*
 * Contract to initialize hotspots and run an assassin's interaction with a GameObject through a
 * NavMeshAgent.
 */
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public interface IHotspotManager
    {
        bool Interact(AssassinCharacter _assassin, GameObject _gameObject, NavMeshAgent _agent);

        void Initialize();
    }
}
