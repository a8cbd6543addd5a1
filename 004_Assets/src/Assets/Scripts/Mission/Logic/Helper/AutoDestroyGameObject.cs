using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Utilities.AutoUpdating;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic
{
    public class AutoDestroyGameObject : AutoUpdateableBase
    {
        public override void Start()
        {
            base.Start();
        }

        public GameObject GameObject { set; get; }

        public int TurnDuration { set; get; }

        public int StartTurn { private set; get; }
    }
}
