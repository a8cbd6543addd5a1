using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public class RooftopGardenManager : HideoutManager<RooftopGarden>
    {
        protected override void CreateObject(GameObject _go)
        {
            var rgComponents = _go.GetComponentsInChildren<RooftopHideComponent>();

            m_Objects.Capacity = rgComponents.Length;

            foreach (var rgComponent in rgComponents)
            {
                IEntity entity;
                bool result = MissionLogic.Instance.EntityRoot.CreateGameObject(rgComponent, out entity, false);
                if (result)
                {
                    RooftopGarden rooftopGarden = entity as RooftopGarden;
                    if (rooftopGarden != null)
                    {
                        m_Objects.Add(rooftopGarden);
                    }
                }
            }

            var htmList = _go.GetComponentsInChildren<TappedMesh>();
            foreach (var htm in htmList)
            {
                ProcessHtm(htm);
            }
        }
    }
}
