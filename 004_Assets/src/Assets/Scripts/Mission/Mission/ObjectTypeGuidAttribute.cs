/*
 * A Unity property attribute with no members that marks fields for a custom drawer.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Mission
{
    public class ObjectTypeGuidAttribute : PropertyAttribute
    {
    }
}
