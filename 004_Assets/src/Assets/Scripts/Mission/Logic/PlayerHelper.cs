/*
 * Provides parameterless static calls for dying, roaming, updating vision and setting speed, with
 * no entity argument.
 */
using SharedBaseLib.Core;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using AcierProtocol;

namespace Assets.Scripts.Mission.Logic
{
    public static class PlayerHelper
    {
        public static void Die()
        {
        }

        public static void EnterRoaming()
        {
        }

        public static void UpdateVision()
        {
        }

        public static void SetSpeed(EMovementSpeed _speed)
        {
        }
    }
}
