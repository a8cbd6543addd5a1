using UnityEngine;
using SchemaTags = Tags;

namespace Assets.Scripts.Mission.Mission
{
    public class SkillAttribute : PropertyAttribute { }
}
