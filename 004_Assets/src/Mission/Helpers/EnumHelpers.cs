/*
 * Declares the EnumHelpers class in the Mission.Helpers namespace, with no members.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using AcierProtocol;
using UnityEngine;

namespace Mission.Helpers
{
    public class EnumHelpers
    {
    }
}
