/*
 * Enemy unit frame. It adds nothing to the shared unit-frame behaviour and simply calls its Init.
 */
using UnityEngine;
using Assets.Scripts.UI.Ingame.Behaviours;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    public class UIEnemyUnitFrameBehaviour : UIUnitFrameBehaviour
    {
        public UIEnemyUnitFrameBehaviour()
            : base()
        {

        }

        public override  void Init()
        {
            base.Init();
        }
    }
}
