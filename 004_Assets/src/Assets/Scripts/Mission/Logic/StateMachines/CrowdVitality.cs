/*
 * Declares an empty internal class with no members.
 */
namespace Assets.Scripts.Mission.Logic.StateMachines
{
    internal class CrowdVitality
    {
    }
}
