using Assets.Scripts.Mission.Logic.Components;
using SharedDataLib.Prototypes;
using UnityEngine;
using FM.AttributeTools;

namespace Assets.Scripts.Mission.Logic.Entities
{
    public class SpawnPoint : Entity
    {
        private readonly SpawnPointAi m_spawnPointAi;
    }
}
