/*
 * Frame-updated component that overrides both its registration hook and its per-frame update.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class ProjectileFlight : FrameUpdateableComponent
    {
        public override void OnRegistered()
        {
        }

        public override void DoFrameUpdate(float _deltaTime)
        {}
    }
}
