/*
 * An entity holding a readonly SpawnPointAi reference.
 */
using Assets.Scripts.Mission.Logic.Components;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class SpawnPoint : Entity
    {
        private readonly SpawnPointAi m_spawnPointAi;
    }
}
