/*
 * Destroys a Unity GameObject after a set number of logic turns. Start records the turn it began
 * on. Each frame update keeps returning true until TurnDuration turns have passed, then destroys
 * the object once and returns false.
 */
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
            StartTurn = LogicMain.CurrentTurn;
            base.Start();
        }

        /// <summary>
        /// Destroys the game object once TurnDuration turns have passed since the start.
        /// </summary>
        protected override bool UpdateFrameInternal(float _gameTimeDelta)
        {
            // Worked case: with StartTurn 10 and TurnDuration 3, turns 10 to 12 keep the object
            // and turn 13 destroys it. A TurnDuration of 0 or less expires on the first update.
            if (LogicMain.CurrentTurn - StartTurn < TurnDuration)
            {
                return true;
            }
            if (GameObject != null)
            {
                UnityEngine.Object.Destroy(GameObject);
                // Cleared so a later expired update skips the destroy instead of repeating it.
                GameObject = null;
            }
            return false;
        }

        public GameObject GameObject { set; get; }

        public int TurnDuration { set; get; }

        public int StartTurn { private set; get; }
    }
}
